using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class OBROTYSALDA : ReportBase
    {
        /// <summary>
        /// Typed as dynamic.
        /// </summary>
        private dynamic pl_1;
    }
}
