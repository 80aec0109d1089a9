/*
 * Two entry points call the inherited RunAlgor with the same fixed key, passing 1 or 3.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZZAM2_nrkatalog_1 : AlgorBase
    {
        public void A01()
        { RunAlgor("PRO01ZAMN2_nrkatalog_1", 1); }

        public void A03()
        { RunAlgor("PRO01ZAMN2_nrkatalog_1", 3); }

    }
}
