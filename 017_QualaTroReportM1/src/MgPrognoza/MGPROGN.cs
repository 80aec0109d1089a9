/*
 * Copies the a and b period values into their working fields, then hands a PostgreSQL planner
 * setting to SqlSetCommand and calls SqlOpenDml.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgPrognoza
{
    public partial class MGPROGN : ReportBase
    {
        private object ax1;
        private object ax2;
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
            // SET LOCAL disables nested-loop joins only until the current transaction ends.
            SqlSetCommand(" set local enable_nestloop to false; ",0);
            SqlOpenDml();
        }
    }
}
