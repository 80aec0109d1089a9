using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszNadr
{
    public partial class RAPKOSZNADR : ReportBase
    {
        /// <summary>
        /// Dynamic, so uses bind at run time.
        /// </summary>
        private dynamic graf;
    }
}
