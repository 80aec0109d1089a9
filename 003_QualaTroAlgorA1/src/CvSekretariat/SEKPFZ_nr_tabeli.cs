/*
 * A03 reads key SEZR01_nr_tabeli from group SEZR01, not SEZR01SPEC, then calls RunAlgor with 3.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEKPFZ_nr_tabeli : AlgorBase
    {
        public void A03()
        {
             RunAlgor(GetToolStripValue("SEZR01", "SEZR01_nr_tabeli"), 3);
        }
    }
}
