/*
 * Reads the firm details from the iksys.v_firma view and stores them in TFirma.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszMc
{
    public partial class RAPKOSZM : ReportBase
    {

        public void A90()
        {
            this.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            // Query slot 0 is set by SqlSetCommand first, then opened, then read.
            this.SqlOpenQuery(0, null);
            this.TFirma = (object[])this.ReadSelect(0);
        }
    }
}
