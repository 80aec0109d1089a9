namespace QualaTro.Report.H1.HrCzaspracy {
    using QualaTro.Algor;


    public partial class STATGODZ : ReportBase {

        /// <summary>
        /// Typed as object, so any use needs a cast; starts null.
        /// </summary>
        private object nieobecnosc;
    }
}
