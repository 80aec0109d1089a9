/*
 * Adds to the partial report class a method that zeroes x1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrHarmrzgw {
    public partial class HARMRZGW1 : ReportBase {

        /// <summary>
        /// Overwrites any earlier x1 value, whatever it held.
        /// </summary>
        public void A02() { x1 = 0; }
    }
}
