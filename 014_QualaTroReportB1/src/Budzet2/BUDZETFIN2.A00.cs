/*
 * Prepares the BUDZETFIN2 report: passes columns to ColumnHide, runs RunAlgor and Header, resets
 * counters, tables and comparison values, then sorts t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2 : ReportBase
    { 
      #pragma warning disable 0169
      #pragma warning disable 0649
      #pragma warning restore 0649
      #pragma warning restore 0169
 public void A00() {
            base.ColumnHide("p05", "Potrzeby", true);
            base.ColumnHide("p06", "Plan", true);
            base.ColumnHide("p07", "Wykonanie finansowe", true);
            base.ColumnHide("p08", "Wykonanie rzeczowe", true);

            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            lp_0 = 0; lp_1 = 0; lp_2 = 0; lp_3 = 0; lp_4 = 0;
            // Each table is replaced by what SqlZerujT returns, so the reassignment must stay.
            t0 = SqlZerujT(t0);
            t1 = SqlZerujT(t1);
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);

            war1 = "><"; war1_naz = "";
            war2 = "><"; war2_naz = "";

            // Sorting runs last, after all counters, tables and comparison values are reset.
            SqlSorti("t1", TOrder, TKumul, alg);
        }
    }
 }
