/*
 * Start-up and page-closing steps of a bank statement report: A00 zeroes counters and totals,
 * calls A90, Header and Footer, then SqlSorti, while A92 emits page and cumulative total lines
 * through DruP and clears the page totals.
 */
using QualaTro.Algor;

namespace  QualaTro.Report.F1.KsDokBankowe
{
  public partial class BKR05DRU1B : ReportBase 
  {
    public void A92 ()
    {
      p = 1;
      DruP ("p08", "", "", "", "", "", "", 
      		"Strona razem", "", ts[0],  ts[1]);
      DruP("p08", kon_rap, "", "", "", "", "", 
            "Narastająco razem", "", tr[0],  tr[1]);
      // Only ts is reset here, so tr keeps accumulating across pages.
      ts = Tabl(0m, 0m);
    }

    public void A00 ()
    {
      sum = 0;
      il_kp = 0;
      il_kw = 0;
      il_poz = 0;

      pocz_rap = "Poczatek wyciągu";
      kon_rap = "";

      ts = Tabl(0m, 0m);
      tr = Tabl(0m, 0m);
      tobr = Tabl(0m, 0m);

      raport = "BKR05DRU1B";
      A90();
      Header(raport, 91);
      Footer(raport, 92);

      pocz_rap = "";
      TOrder = Tabl(0);
      TKumul = Tabl(0);
      SqlSorti ("t", TOrder, TKumul);

      kon_rap = "Koniec wyciągu";
    }
  }
}
