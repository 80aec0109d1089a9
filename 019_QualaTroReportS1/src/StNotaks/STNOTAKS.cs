namespace QualaTro.Report.S1.StNotaks {
    using Eden.Algor;

    public partial class STNOTAKS : ReportBase {
        /// <summary>
        /// Typed as object, so readers must cast to the expected type.
        /// </summary>
        private object kosztid;
        private object kosztidold;
        private object kosztkw;
        private object opisd;
    }
}
