/*
 * Copies the entered ranges into the arok, amc, brok and bmc fields A00 checks, and the _kal
 * fields A91 prints as headings.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.MgStany {
    
    /// <summary>
    /// Report MGPRSTANZ
    /// </summary>
    public partial class MGPRSTANZ : QualaTro.Algor.ReportBase
    {

        public void A89()
        {
	        arok_kal = rokKala;
	        amc_kal = mcKala;
	        brok_kal = rokKalb;
	        bmc_kal = mcKalb;
	        arok = roka;
	        amc = mca;
	        brok = rokb;
	        bmc = mcb;
        }
    }
}
#pragma warning restore 1591
