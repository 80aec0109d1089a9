using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
    /// <summary>
    /// Zamówienie na formularz
    /// </summary>
    public partial class ZAMFORMULARZV2 : ReportBase
    {
        /// <summary>
        /// Adds nothing of its own; ReportBase's parameterless constructor still runs first.
        /// </summary>
        public ZAMFORMULARZV2()
        {
        }
    }
}
