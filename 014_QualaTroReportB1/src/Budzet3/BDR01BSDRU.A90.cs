/*
 * Reads the selected columns of iksys.v_firma1 into TFirma, using query slot 0 for the command,
 * the open and the read.
 */
using QualaTro.Algor;
using Font = System.Drawing.Font;

namespace QualaTro.Report.B1.Budzet3
{
    public partial class BDR01BSDRU : ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin " +
                          "FROM iksys.v_firma1 ", 0);
            // Slot 0 is opened only after its command is set above.
            SqlOpenQuery(0, (string)null);
            TFirma = (object[])ReadSelect(0);
        }
    }
}
