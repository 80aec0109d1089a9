/*
 * Two entry points call the inherited RunAlgor with the same name string.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAM20_nrkatalog_1 : AlgorBase
    {
        public void A01()
        {
            RunAlgor("PRO01ZAMN2_nrkatalog_1", 1);
        }
        /// <summary>
        /// Differs from A01 only by passing 3 instead of 1.
        /// </summary>
        public void A03()
        {
            RunAlgor("PRO01ZAMN2_nrkatalog_1", 3);
        }
    }
}
