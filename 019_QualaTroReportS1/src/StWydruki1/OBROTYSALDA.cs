using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class OBROTYSALDA : ReportBase
    {
        /// <summary>
        /// Typed as object, so any use needs a cast first.
        /// </summary>
        private object pl_1;
    }
}
