/*
 * Gives the ReportBase-derived TABAMORTKOSZT report an empty constructor; only the base
 * constructor runs.
 */
using QualaTro.Algor;


namespace QualaTro.Report.S1.StWydruki2
{
        public partial class TABAMORTKOSZT:ReportBase
        {
        public TABAMORTKOSZT()
        {
        }
    }
}
