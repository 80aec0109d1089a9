/*
 * Asks for a number of analytic levels, takes the year and ledger from report fields, sets
 * selection filters, then runs the report algorithm and header. It then clears the counters and
 * tables t0 to t8, sorts one table chosen from nn, and finally reports any plan or execution
 * errors. All state sits in fields shared across the partial class, so the period and filters are
 * set before RunAlgor is called.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola {
  public partial class BZAR01DRUBZ : ReportBase {
    public void A00() {

      cnn = 6;
      // Leaves the method at once if the prompt is cancelled or left empty; the suggested default
      // is 6.
      if (ToString(cnn = MyInputBox("Currency", "Podaj ilość analityk (max 6)", ToString(cnn), "")) == "Cancel" || IsEmpty(cnn)) return;
      cnn = ToInt(cnn);


      // Caps the count at 6 and turns 0 into 6, so 9 becomes 6 and 0 becomes 6.
      cnn = ((cnn) > (6)) ? 6 : cnn;

      cnn = (((cnn)) == (0)) ? 6 : cnn;


      // Index 0 of TRM is the year and index 2 the ledger; the month is fixed at 12 and index 1 is
      // not used.
      TRM = ReadField("rok", "mc", "ksiegi");

      roka = TRM[0];
      mca = 12;
      rokKala = TRM[0];
      mcKala = 12;
      ksiegia = TRM[2];

      b_analwyk = false;
      b_analplan = false;
      b_proczaaw = true;
      WarSelekt = "o.wersja=1";
      // Keeps only rows paid after the latest statement end date of the bank coded B1 whose sub8
      // is non-empty.
      WarSelekt2 = " f.data_zaplaty > (SELECT max(data_do) FROM ks_bank where id_sl_bank=(select id from sl_bank where kods='B1') )::date and f_p.sub8 is not null and f_p.sub8<>''";

      blad_p = 0;
      blad_w = 0;
      selekcja = true;
      RunAlgor("BZAR01DRUBZ", 90);
      Header("BZAR01DRUBZ", 91);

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


      // For example, nn = 3 gives n0 = 6, which sorts t3 by column 13 with cumulation levels 4, 2
      // and 0; n0 = 1 sorts nothing.
      n0 = 9 - nn;


      switch ((int)n0) {

        case 8:
          TOrder = Tabl(9);
          TKumul = Tabl(0);
          SqlSorti("t1", TOrder, TKumul, n0);
          break;

        case 7:
          TOrder = Tabl(11);
          TKumul = Tabl(2, 0);
          SqlSorti("t2", TOrder, TKumul, n0);
          break;

        case 6:
          TOrder = Tabl(13);
          TKumul = Tabl(4, 2, 0);
          SqlSorti("t3", TOrder, TKumul, n0);
          break;

        case 5:
          TOrder = Tabl(15);
          TKumul = Tabl(6, 4, 2, 0);
          SqlSorti("t4", TOrder, TKumul, n0);
          break;

        case 4:
          TOrder = Tabl(17);
          TKumul = Tabl(9, 6, 4, 2, 0);
          SqlSorti("t5", TOrder, TKumul, n0);
          break;

        case 3:
          TOrder = Tabl(19);
          TKumul = Tabl(12, 9, 6, 4, 2, 0);
          SqlSorti("t6", TOrder, TKumul, n0);
          break;
        case 2:
          TOrder = Tabl(21);
          TKumul = Tabl(10, 8, 6, 4, 3, 2, 0);
          SqlSorti("t7", TOrder, TKumul, n0);
          break;




        case 1:

          break;

        default:

          x = 1;
          break;
      }

      // Prints a warning line with the plan error count, and below it the same for execution
      // errors.
      if (blad_p > 0) {
        DruP("f02", "", "", blad_p, "Wystąpiły błędy PLANU !!!!");
      }

      if (blad_w > 0) {
        DruP("e02", "", "", blad_w, "Wystąpiły błędy WYKONANIA !!!!");
      }

    }
  }
}
