/*
 * Reads company header fields from iksys.v_firma through query slot 0 and keeps the row in TFirma.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgButtony
{
   public partial class BSR01KPO:ReportBase
    {
        public void A90()
        {
            // The tenth column is naznip with NIP removed and trimmed.
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,trim(replace(naznip,'NIP','')),regon FROM iksys.v_firma ", 0);
            SqlOpenQuery(0, null);
             TFirma =   (object[])ReadSelect(0); y = 1;

        }
    }
}
