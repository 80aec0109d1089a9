namespace QualaTro.Report.H1.HrCzaspracy {
    using QualaTro.Algor;


    public partial class STATGODZ : ReportBase {

        /// <summary>
        /// Dynamic, like the other script variables; starts null.
        /// </summary>
        private dynamic nieobecnosc;
    }
}
