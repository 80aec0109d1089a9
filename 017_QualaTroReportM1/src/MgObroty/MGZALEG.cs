/*
 * Copies eight values into fields, then sets a PostgreSQL statement turning off nested-loop joins
 * and opens the DML query.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgObroty
{
    public partial class MGZALEG : ReportBase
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

            // Better performance when sort small data
            SqlSetCommand(" set local enable_nestloop to false; ", 0);
            // In PostgreSQL, SET LOCAL lasts only until the current transaction ends.
            SqlOpenDml();
        }
    }
}
