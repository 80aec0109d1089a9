/*
 * Prepares the report run: defaults pozabil to false when empty, clears kon_rap, resets six tables
 * of four text and four decimal fields plus counters lp_1 and lp_b, runs steps 90, 91 and 92, then
 * sorts t1.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class KORBOWAL : ReportBase
    {
        public void A00()
        {
            if (IsEmpty(pozabil))
            {
                pozabil = false;
            }
            ColumnLeft("e15", "p15", -7);
            ColumnLeft("E15", "p15", -7);
           kon_rap = @"";
            RunAlgor(raportShort, 90);
            tsb = Tabl(@"", @"", @"", @"", 0m, 0m, 0m, 0m);
            tsk = Tabl(@"", @"", @"", @"", 0m, 0m, 0m, 0m);
            tp = Tabl(@"", @"", @"", @"", 0m, 0m, 0m, 0m);
            tb = Tabl(@"", @"", @"", @"", 0m, 0m, 0m, 0m);
            to = Tabl(@"", @"", @"", @"", 0m, 0m, 0m, 0m);
            tn = Tabl(@"", @"", @"", @"", 0m, 0m, 0m, 0m);
            konwal_old = @"><><";
            rmkal_old = @"><><";
            lp_1 = 0;
            lp_b = 0;
            // selekcja is true only while Header runs, and is false for Footer and the sort.
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            Footer(raportShort, 92);

            tq = Tabl(0m, 0m, 0m, 0m);
            TOrder = Tabl(0);
            TKumul = Tabl(19, 3, 0);
            SqlSorti("t1", TOrder, TKumul);

            // kon_rap stays empty until SqlSorti returns, so the end text is set only after the
            // sort.
            kon_rap = @"Koniec raportu";
        }
    }
}
