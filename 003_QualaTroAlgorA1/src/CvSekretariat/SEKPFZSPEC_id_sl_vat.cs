/*
 * A03 hands the SEZR01SPEC_id_sl_vat tool-strip value and the number 3 to RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEKPFZSPEC_id_sl_vat : AlgorBase
    {
        public void A03()
        {
             RunAlgor(GetToolStripValue("SEZR01SPEC", "SEZR01SPEC_id_sl_vat"), 3);
        }
    }
}
