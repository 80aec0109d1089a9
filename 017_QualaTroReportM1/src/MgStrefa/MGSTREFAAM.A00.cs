/*
 * Builds the A00 layout of this report: sets column visibility, runs the algorithm and header for
 * raportShort, zeroes t2 and t3, runs SqlSorti over the order and cumulation tables, then prints
 * an OGÓŁEM row and calls ColumnHide for C columns whose t3 entry is zero.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAAM : ReportBase
    {
        public void A00()
        {
            ColumnHide("p00", "Okres ważności", true);
            ColumnHide("p01", "Cena jednostkowa", true);
            ColumnHide("p02", "B", true);
            ColumnHide("p03", "C", true);
            ColumnHide("p09", "Razem", true);
            ColumnHide("p10", "Wartość", true);
            selekcja = false;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            lp_2 = 0;
            // param is set true here, and the OGÓŁEM row is printed only if it is still true after
            // SqlSorti.
            param = true;

            // Zeroed before SqlSorti, because both the OGÓŁEM row and the column checks read them
            // afterwards.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);

            TOrder = Tabl(0);
            TKumul = Tabl(1);

            SqlSorti("t", TOrder, TKumul);

            if (param)
            {
                DruP("p03", "OGÓŁEM",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    t2[9],
                    t2[11]);
            };

            // If t3[4] is 0 after SqlSorti, ColumnHide is called for p04 with false.
            if (t3[4] == 0) ColumnHide("p04", "C1", false);
            if (t3[5] == 0) ColumnHide("p05", "C2", false);
            if (t3[6] == 0) ColumnHide("p06", "C3", false);
            if (t3[7] == 0) ColumnHide("p07", "C4", false);
            if (t3[8] == 0) ColumnHide("p08", "C5", false);
        }
    }
}
