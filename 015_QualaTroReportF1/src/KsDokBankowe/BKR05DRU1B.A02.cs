/*
 * Prints the closing block of a bank report: turnover totals, previous and current bank balance,
 * counts of the three document kinds, and column sums.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
public partial class BKR05DRU1B : ReportBase{
public void A02(){

   p = 1;
   this.LineMin(3, "p05");
   this.LineMinAdd(2, "p06");
   this.LineMove(1, "p05");

   DruP("p05", "Podpis", "", "Sporządził", "", "", "Sprawdził", "Obroty", "", tobr[0], tobr[1]);
   // Previous balance is Rap[4] minus tobr[0] plus tobr[1]; for example, 100 - 30 + 10 = 80.
   saldo_poprzednie = Rap[4] - tobr[0] + tobr[1];
   Kreski = "-----------------";

   DruP("p05", "      ", "", "", "", "", "",   "Stan banku poprzedni", "", saldo_poprzednie, Kreski);
   bp = "Ilość. BP: " + ToString(il_kp); 
   bw = "Ilość. BW: " + ToString(il_kw); 
   poz = "Ilość inne: " + ToString(il_poz);   

   DruP("p06", bp, "", "", "", "", "", "Stan banku obecny", "", Kreski, Rap[4]);
   // Each SUMA column adds a balance to a turnover column.
   DruP("p06", bw, "", poz, "", "", "Podpis", "SUMA", "", tobr[0] + saldo_poprzednie, tobr[1] + Rap[4]);
      
 }
}
}
