/*
 * Prepares the report: takes a width from eleven characters of Arial 8, resets lp_2 to lp_6, hides
 * two p columns, runs step 90 and header 91 while selekcja is true, then sorts t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt {
    public partial class FASR04 : ReportBase {
        public void A00() {
            f0 = ToInt(LengthText("XXXXXXXXXXX", "Arial", 8, 0));
            lp_6 = 0;
            lp_5 = 0;
            lp_4 = 0;
            lp_3 = 0;
            lp_2 = 0;
            ColumnHide("p", 0);
            ColumnHide("p", 1);
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            TOrder = Tabl(18);
            TKumul = Tabl(19, 14, 9, 5, 0);
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);
            t5 = SqlZerujT(t5);
            t6 = SqlZerujT(t6);
            // Runs last, after TOrder and TKumul are built and t2 to t6 are zeroed.
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
