/*
 * Runs one pass of the BUDZET01 report: A00 defaults two settings and sets column visibility, then
 * clears the error counters before running RunAlgor and Header with raportShort. It then zeroes
 * the lp counters and the t0–t8 tables, builds tp1–tp3, uses nn to pick one of t1–t8 for SqlSorti,
 * and finally prints any plan or execution error counts. Each step is preceded by a w call that
 * carries that step's text.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {
        public void A00()
        {
            // Both settings fall back to 0 when IsEmpty holds for them; otherwise they keep their
            // current values.
            cnn = IsEmpty(cnn) ? 0   : cnn ;
            grupuj_parag = IsEmpty(grupuj_parag) ? 0   : grupuj_parag ;
            w("ColumnHide(\"p01,P01\", \"Opis\", TRUE)");
            ColumnHide("p01,P01", "Opis", true);
            w("ColumnHide(\"p06,P06\", \"Opis excel\", FALSE)");
            ColumnHide("p06,P06", "Opis excel", false);
            // The counters are cleared before RunAlgor, Header and SqlSorti run, so the checks at
            // the end see only counts made during this call.
            blad_p = 0;
            blad_w = 0;
            w("StartSp sp_ReportAlg");
            // selekcja is set before RunAlgor, so the algorithm runs with it true.
            selekcja = true;
            RunAlgor(raportShort, 90);
            w("Header()");
            Header(raportShort, 91);
            w("lp_0=0: lp_1 = 0: lp_2 = 0: lp_3 = 0 : lp_4 = 0 : lp_5 = 0 : lp_6 = 0 : lp_7  =0 : lp_8 = 0");
            // All nine lp counters restart from 0 on every call to A00.
            lp_0 = 0;
            lp_1 = 0;
            lp_2 = 0;
            lp_3 = 0;
            lp_4 = 0;
            lp_5 = 0;
            lp_6 = 0;
            lp_7 = 0;
            lp_8 = 0;
            w("SqlZeruj t0,t1,t2,t3,t4,t5,t6,t7,t8");
            // Each table field is replaced by whatever SqlZerujT returns for it.
            t0 = SqlZerujT(t0);
            t1 = SqlZerujT(t1);
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);
            t5 = SqlZerujT(t5);
            t6 = SqlZerujT(t6);
            t7 = SqlZerujT(t7);
            t8 = SqlZerujT(t8);
            w("tp1 = Tabl(-1,4,5,6,7,8,9,10,11,12)");
            // The three lists line up by position. tp2 keeps only tp1's last three values (10, 11,
            // 12) with -1 elsewhere, and tp3 holds 13 only in its fifth position.
            tp1 = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12);
            w("tp2 = Tabl(-1,-1,-1,-1,-1,-1,-1,10,11,12)");
            tp2 = Tabl(-1, -1, -1, -1, -1, -1, -1, 10, 11, 12);
            w("tp3 = Tabl(-1,-1,-1,-1,13,-1,-1,-1,-1,-1)");
            tp3 = Tabl(-1, -1, -1, -1, 13, -1, -1, -1, -1, -1);
            w("n0 = 9-nn");
            // n0 falls as nn rises: nn = 1 gives n0 = 8 and case 8, while nn = 8 gives n0 = 1 and
            // case 1. The table sorted is always the one numbered nn.
            n0 = 9 - nn;
            w("switch (n0)\r\n{\r\n    case 8: \r\n        TOrder=Tabl(9) :  TKumul=Tabl(0)        : SqlSorti('t1',TOrder, TKumul, n0) : break;\r\n    case 7: \r\n        TOrder=Tabl(11) : TKumul=Tabl(3,0)      : SqlSorti('t2',TOrder, TKumul, n0) : break;\r\n    case 6: \r\n        TOrder=Tabl(13) : TKumul=Tabl(8,3,0)    : SqlSorti('t3',TOrder, TKumul, n0) : break;\r\n    case 5: \r\n        TOrder=Tabl(15) : TKumul=Tabl(11,8,3,0) : SqlSorti('t4',TOrder, TKumul, n0) : break;\r\n    case 4: \r\n        TOrder=Tabl(17) : TKumul=Tabl(14,11,8,3,0) : SqlSorti('t5',TOrder, TKumul, n0) : break;\r\n    case 3: \r\n        TOrder=Tabl(19) : TKumul=Tabl(18,14,11,8,3,0) : SqlSorti('t6',TOrder, TKumul, n0) : break;\r\n    case 2: \r\n        TOrder=Tabl(21) : TKumul=Tabl(20,18,14,11,8,3,0) : SqlSorti('t7',TOrder, TKumul, n0) : break;\r\n    case 1:             \r\n        TOrder=Tabl(23) : TKumul=Tabl(23,20,18,14,11,8,3,0) : SqlSorti('t8',TOrder, TKumul, n0) : break;\r\n    default:\r\n        x = 1\r\n}");
            switch ((int)n0)
            {
                case 8:
                    // For example, case 8 sorts only "t1", with TOrder holding 9 and TKumul
                    // holding 0.
                    TOrder = Tabl(9);
                    TKumul = Tabl(0);
                    SqlSorti("t1", TOrder, TKumul, n0);
                    break;
                case 7:
                    // Each later case raises TOrder by 2 and puts one more value in front of the
                    // previous TKumul list, so case 7 uses (3, 0) and case 6 uses (8, 3, 0).
                    TOrder = Tabl(11);
                    TKumul = Tabl(3, 0);
                    SqlSorti("t2", TOrder, TKumul, n0);
                    break;
                case 6:
                    TOrder = Tabl(13);
                    TKumul = Tabl(8, 3, 0);
                    SqlSorti("t3", TOrder, TKumul, n0);
                    break;
                case 5:
                    TOrder = Tabl(15);
                    TKumul = Tabl(11, 8, 3, 0);
                    SqlSorti("t4", TOrder, TKumul, n0);
                    break;
                case 4:
                    TOrder = Tabl(17);
                    TKumul = Tabl(14, 11, 8, 3, 0);
                    SqlSorti("t5", TOrder, TKumul, n0);
                    break;
                case 3:
                    TOrder = Tabl(19);
                    TKumul = Tabl(18, 14, 11, 8, 3, 0);
                    SqlSorti("t6", TOrder, TKumul, n0);
                    break;
                case 2:
                    TOrder = Tabl(21);
                    TKumul = Tabl(20, 18, 14, 11, 8, 3, 0);
                    SqlSorti("t7", TOrder, TKumul, n0);
                    break;
                case 1:
                    // Here TKumul begins with 23, the same value as TOrder, unlike the other
                    // cases.
                    TOrder = Tabl(23);
                    TKumul = Tabl(23, 20, 18, 14, 11, 8, 3, 0);
                    SqlSorti("t8", TOrder, TKumul, n0);
                    break;
                default:
                    // Any nn outside 1..8 lands here, which only sets x to 1 and sorts no table.
                    x = 1;
                    break;
            }
            w("IF blad_p>0  : DruP \"\",\"\",\"f02\",\"Wystąpiły błędy PLANU !!!!\",blad_p    : END IF");
            // The plan message uses the "f02" code and passes blad_p as its count. It is printed
            // only when that count is above zero.
            if (blad_p > 0)
            {
                DruP("f02", "", "", blad_p, "Wystąpiły błędy PLANU !!!!");
            }

            w("IF blad_w>0  : DruP \"\",\"\",\"e02\",\"Wystąpiły błędy WYKONANIA !!!!\",blad_w  : END IF");
            // This check is independent of blad_p, so both messages can appear in one run.
            if (blad_w > 0)
            {
                DruP("e02", "", "", blad_w, "Wystąpiły błędy WYKONANIA !!!!");
            }

        }

    }
}
