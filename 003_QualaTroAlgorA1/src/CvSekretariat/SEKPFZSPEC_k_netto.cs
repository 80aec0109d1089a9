/*
 * A03 follows the same lookup-then-RunAlgor pattern, reading the SEZR01SPEC_k_netto entry instead.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEKPFZSPEC_k_netto : AlgorBase
    {
        public void A03()
        {
             RunAlgor(GetToolStripValue("SEZR01SPEC", "SEZR01SPEC_k_netto"), 3);
        }
    }
}
