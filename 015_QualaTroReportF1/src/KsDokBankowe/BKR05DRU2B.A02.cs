/*
 * Prints the closing block of a bank report: a turnover line, the previous bank balance worked
 * back from the current one, document counts, the current balance and the column sums. It reads
 * the shared totals Rap and tobr and the counters, and stores the previous balances in fields that
 * the SUMA line reads.
 */
using System.Drawing.Printing;

using QualaTro.Algor;
using RaportMain = QualaTro.Algor.ReportBase;


namespace QualaTro.Report.F1.KsDokBankowe
{
   public partial class BKR05DRU2B : RaportMain
   {
      public  void A02()
      {

          p = 1;
          LineMin(3, "p05");
          LineMinAdd(2, "p06");
          LineMove(1, "p05"); 
          DruP("p05", "Podpis", "", "Sporządził", "", "", "Sprawdził", "Obroty", "", "", "", "", tobr[2], tobr[3], tobr[0], tobr[1]);

          // Backs the turnover out of the current balance Rap[4]: with Rap[4]=100, tobr[0]=30 and
          // tobr[1]=10 the previous balance is 80, so the SUMA line shows 110 on both sides.
          saldo_poprzednie = Rap[4] - tobr[0] + tobr[1];
          // Same derivation for the Rap[5] column, using tobr[2] and tobr[3].
          saldo_poprzednie_w = Rap[5] - tobr[2] + tobr[3];
          Kreski = "-----------------";

          DruP(
              "p05", 
              "      ", 
              "",
              "",
              "",
              "",
              "",
              "Stan banku poprzedni",
              "",
              "",
              "",
              "",
              saldo_poprzednie_w,
              Kreski,
              saldo_poprzednie,
              Kreski
              );

          bp = "Ilość. BP: " + ToString(il_kp);
          bw = "Ilość. BW: " + ToString(il_kw);
          poz = "Ilość inne: " + ToString(il_poz);

          DruP("p06", bp, "", "", "", "", "", "Stan banku obecny", "", "", "", "", Kreski, Rap[5], Kreski, Rap[4]);
          // Depends on the previous balances computed above.
          DruP("p06", bw, "", poz, "", "", "Podpis", "SUMA", "", "", "", "" ,(tobr[2] + saldo_poprzednie_w), (tobr[3] + Rap[5]), (tobr[0] + saldo_poprzednie), (tobr[1] + Rap[4]));
          return;


      }



      
   }

}
