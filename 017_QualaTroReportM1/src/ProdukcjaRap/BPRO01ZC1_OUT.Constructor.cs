/*
 * Gives this ReportBase-derived report a public parameterless constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap {
    #region ::. BPRO01ZC1_OUT .::
    public partial class BPRO01ZC1_OUT : ReportBase {
        #region ::. Konstruktor .::
        /// <summary>
        /// Its body is empty, so ReportBase's parameterless constructor, called implicitly, does
        /// all construction.
        /// </summary>
        public BPRO01ZC1_OUT() {
        }
        #endregion
    }
    #endregion
}
