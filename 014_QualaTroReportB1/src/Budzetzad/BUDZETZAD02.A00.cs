/*
 * Prepares the report: zeroes error counts and lp_ counters, defaults cnn and grupuj_parag to 0
 * when empty, runs step 90 and header 91, resets t0 to t8, picks one SqlSorti call from nn, then
 * reports any plan or execution errors.
 */
namespace QualaTro.Report.B1.Budzetzad {
    using QualaTro.Algor;

    public partial class BUDZETZAD02 : ReportBase {
        public void A00() {
            blad_p = 0;
            blad_w = 0;
            cnn = (IsEmpty(cnn)) ? 0 : cnn; grupuj_parag = (IsEmpty(grupuj_parag)) ? 0 : grupuj_parag;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            lp_0 = 0; lp_1 = 0; lp_2 = 0; lp_3 = 0; lp_4 = 0; lp_5 = 0; lp_6 = 0; lp_7 = 0; lp_8 = 0;

            t0 = SqlZerujT(t0); t1 = SqlZerujT(t1); t2 = SqlZerujT(t2); t3 = SqlZerujT(t3); t4 = SqlZerujT(t4); t5 = SqlZerujT(t5); t6 = SqlZerujT(t6); t7 = SqlZerujT(t7); t8 = SqlZerujT(t8);
            tp1 = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12);
            tp2 = Tabl(-1, -1, -1, -1, -1, -1, -1, 10, 11, 12);
            tp3 = Tabl(-1, -1, -1, -1, 13, -1, -1, -1, -1, -1);
            // n0 = 9 - nn, so nn = 1 gives n0 = 8 and sorts t1 by 9; nn = 6 gives n0 = 3 and sorts
            // t6 by 19.
            n0 = 9 - nn;
            switch ((int)n0) {
                // Each lower n0 names the next t table and adds one leading entry to TKumul.
                case 8: TOrder = Tabl(9); TKumul = Tabl(0); SqlSorti(@"t1", TOrder, TKumul, n0); break;
                case 7: TOrder = Tabl(11); TKumul = Tabl(4, 0); SqlSorti(@"t2", TOrder, TKumul, n0); break;
                case 6: TOrder = Tabl(13); TKumul = Tabl(7, 4, 0); SqlSorti(@"t3", TOrder, TKumul, n0); break;
                case 5: TOrder = Tabl(15); TKumul = Tabl(9, 7, 4, 0); SqlSorti(@"t4", TOrder, TKumul, n0); break;
                case 4: TOrder = Tabl(17); TKumul = Tabl(11, 9, 7, 4, 0); SqlSorti(@"t5", TOrder, TKumul, n0); break;
                case 3: TOrder = Tabl(19); TKumul = Tabl(14, 11, 9, 7, 4, 0); SqlSorti(@"t6", TOrder, TKumul, n0); break;
                // An n0 of 1 or 2 sorts nothing; any unlisted value sets x to 1.
                case 1: break;
                case 2: break;
                default: x = 1; break;
            }
            // Both counts were zeroed at the start, so a message prints only if the calls between
            // raised them.
            if (blad_p > 0) { DruP(@"f02", @"", @"", blad_p, @"Wystąpiły błędy PLANU !!!!"); }
            if (blad_w > 0) { DruP(@"e02", @"", @"", blad_w, @"Wystąpiły błędy WYKONANIA !!!!"); }

        }


    }
}
