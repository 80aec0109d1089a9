using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszNadr
{
    public partial class RAPKOSZNADR : ReportBase
    {
        /// <summary>
        /// Typed as object, so any use needs a cast first.
        /// </summary>
        private object graf;
    }
}
