/*
 * Gives this partial ReportBase subclass an empty parameterless constructor, so only the base
 * constructor runs.
 */
using QualaTro.Algor;
using System.Drawing.Printing;


namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class BFR05DRU0 : QualaTro.Algor.ReportBase
    {
        public BFR05DRU0()
        {
        }
    }


}
