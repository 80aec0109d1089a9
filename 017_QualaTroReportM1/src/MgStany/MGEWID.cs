using System.Drawing.Printing;
using System.Resources;
using QualaTro.Algor;



namespace QualaTro.Report.M1.MgStany
{
    /// <summary>
    /// Zbiorczy wydruk inwentaryzacji wg grup/wydz
    /// </summary>
    public partial class MGEWID : ReportBase
    {
        /*     Zbiorczy spis z natury wydzialowy lub grupowy
               (tylko na koniec roku obrotowego)
         * */
        public void A89()
        {
            // firma
            base.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            // Runs the company query set on slot 0; the row read next comes from that same slot,
            // so the command must be set before opening.
            base.SqlOpenQuery(0, null);
            base.TFirma = (object[])base.ReadSelect(0);
            // parametry
            base.arok_kal = base.rokKala;
            // Copies the calendar range bounds (a = start, b = end) into the report's working
            // parameters; the accounting period bounds follow.
            base.amc_kal = base.mcKala;
            base.brok_kal = base.rokKalb;
            base.bmc_kal = base.mcKalb;
            base.arok = base.roka;
            base.amc = base.mca;
            base.brok = base.rokb;
            base.bmc = base.mcb;
        }


    }
}
