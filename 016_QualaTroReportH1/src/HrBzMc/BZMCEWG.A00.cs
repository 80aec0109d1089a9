/*
 * Runs steps 89 and 90 and header 93 on raportShort, resets paging and sort fields, then sorts "t"
 * with the order and cumulation tables.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrBzMc {
    public partial class BZMCEWG : ReportBase {
        public void A00() {
            RunAlgor(this.raportShort, 89);
            RunAlgor(this.raportShort, 90);
            Header(this.raportShort, 93);
            this.b_strona = false;
            // old_sort starts different from the empty new_sort.
            this.old_sort = "><><";
            this.new_sort = "";
            this.TOrder = Tabl(new object[] { 0, 3 });
            this.TKumul = Tabl(new object[] { 60 });
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
