/*
 * Builds a budget-control report. It reads the year and books from the form, asks how many
 * analytics levels to use and sets the SQL filters. It then runs sub-algorithm 90 and header 91,
 * clears nine work tables, sorts and cumulates the one table picked by depth, and prints plan or
 * execution error warnings. State lives in inherited fields read by the called routines, so every
 * assignment must come before RunAlgor.
 */
using System.Linq;
using System.Dynamic;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBP : Algor.ReportBase
    {

        public void A00()
        {
            // The month is not taken from the form: both month fields are forced to 12, so only
            // the year (TRM[0]) and the books (TRM[2]) come from the input.
            TRM = ReadField("rok", "mc", "ksiegi");
            roka = TRM[0];
            mca = 12;
            rokKala = TRM[0];
            mcKala = 12;
            ksiegia = TRM[2];
            b_analwyk = false;
            b_analplan = false;
            b_proczaaw = true;
            /* OVVIEW 
             Pobranie od użytkownika ilości analityk (domyślnie 5).  
             OVVIEW */
            cnn = MyInputBox("Currency", "Podaj ilość analityk", "5", "");
/* OVVIEW 
 Anulowanie lub pusta wartość kończy algorytm, w przeciwnym razie wprowadzona wartość jest zamieniana na liczbę 
 i przyjmowana jako ilość analityk.  
OVVIEW */
            if (cnn == "Cancel" || IsEmpty(cnn))
            {
                return;
            }
            else
            {
                cnn = ToInt(cnn);
            }
            WarSelekt = "o.wersja=" + 1;
            // Limits rows to payments dated after the latest data_do in ks_bank for the bank whose
            // kods is 'B1'.
            WarSelekt2 = " f.data_zaplaty > (SELECT max(data_do) FROM ks_bank where id_sl_bank=(select id from sl_bank where kods='B1') )::date ";
            // Both error counters are cleared before RunAlgor, so the warnings at the end count
            // only this run.
            blad_p = 0;
            blad_w = 0;
            RunAlgor("BZAR01DRUBP", 90);
            Header("BZAR01DRUBP", 91);
            lp_0 = 0;
            lp_1 = 0;
            lp_2 = 0;
            lp_3 = 0;
            lp_4 = 0;
            lp_5 = 0;
            lp_6 = 0;
            lp_7 = 0;
            lp_8 = 0;
            t0 = SqlZerujT(t0);
            t1 = SqlZerujT(t1);
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);
            t5 = SqlZerujT(t5);
            t6 = SqlZerujT(t6);
            t7 = SqlZerujT(t7);
            t8 = SqlZerujT(t8);
            tp1 = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12);
            tp2 = Tabl(-1, -1, -1, -1, -1, -1, -1, 10, 11, 12);
            tp3 = Tabl(-1, -1, -1, -1, 13, -1, -1, -1, -1, -1);

            // n0 chooses which table is sorted. For nn = 5, n0 = 4, so t5 is ordered by column 17
            // and cumulated on columns 14, 11, 8, 3 and 0. Each deeper level moves one table up,
            // raises the order column by 2 and puts one more cumulation column in front.
            n0 = 9 - nn;
            switch ((int)n0)
            {
                case 8:
                    TOrder = Tabl(9);
                    TKumul = Tabl(0);
                    SqlSorti("t1", TOrder, TKumul, n0);
                    break;

                case 7:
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
                    TOrder = Tabl(23);
                    TKumul = Tabl(23, 20, 18, 14, 11, 8, 3, 0);
                    SqlSorti("t8", TOrder, TKumul, n0);
                    break;

                // Any n0 outside 1 to 8 sorts no table and only sets x.
                default:
                    x = 1;
                    break;
            }
            // Each warning prints only when its counter is positive, and the count is passed to
            // DruP with the message.
            if (blad_p > 0)
            {
                DruP("f02", "", "", blad_p, "Wystąpiły błędy PLANU !!!!");
            }
            if (blad_w > 0)
            {
                DruP("e02", "", "", blad_w, "Wystąpiły błędy WYKONANIA !!!!");
            }
        }
    }
}
