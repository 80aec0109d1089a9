using QualaTro.Algor;
namespace QualaTro.Report.S1.StNotaks {

    public partial class STNOTAKS : ReportBase {
        /// <summary>
        /// Typed as dynamic.
        /// </summary>
        private dynamic opisd;
    }
}
