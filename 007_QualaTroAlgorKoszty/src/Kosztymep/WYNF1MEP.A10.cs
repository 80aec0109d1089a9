/*
 * A10 builds the WYNF1MEP report as a series of row groups. Each group adds rows to the table
 * "A1". Each row holds two values, taken from OO or set to 0, then a zero, their difference and
 * the second as a percentage of the first. The group is printed with DTVDru, totalled into
 * "Razem", printed again as a total with DruP, and then both tables are cleared. Each group's
 * totals are also added into T1 through TablSum, so later total lines and the closing result lines
 * print running sums. The steps must keep this order because T1, p1, p2 and the named tables carry
 * state from one step to the next.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztymep
{
  public partial class WYNF1MEP : ReportBase
  {
    public void A10()
    {
      this.ColumnHide("p", 3);
      // aaa takes id_users_mc, and the same aaa goes to the first ZSINITO call and to the four
      // calls after it, which pass rokKala, mcKala, arok and amc under the keys rok_kal, mc_kal,
      // rok and mc.
      this.aaa = (dynamic) this.id_users_mc;
      this.ZSINITO(this.aaa);
      this.ZSINITO("rok_kal", (object) this.rokKala, this.aaa);
      this.ZSINITO("mc_kal", (object) this.mcKala, this.aaa);
      this.ZSINITO("rok", (object) this.arok, this.aaa);
      this.ZSINITO("mc", (object) this.amc, this.aaa);
      // T1 starts as a seven-entry Tabl of two blank strings and five zeros, which gives the first
      // TablSum something to add the first group's totals to.
      this.T1 = (dynamic) this.Tabl((object) " ", (object) " ", (object) 0, (object) 0, (object) 0, (object) 0, (object) 0);
      this.A90();
      this.Header("WYNF1MEP", 91);
      this.p1 = (object) this.OO("sm701");
      this.p2 = (object) this.OO("sw711");
      // For example, p1 = 200 and p2 = 150 give a difference of 50 and a percentage of 150 * 100 /
      // 200 = 75.
      this.DTVAdd("A1", "Produkcja podstawowa\t\t\t     ", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      this.p1 = (object) this.OO("sm702");
      this.p2 = (object) this.OO("sw712");
      this.DTVAdd("A1", "Produkcja pomocnicza  \t\t\t", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      // tp is refilled with the column list 1 to 6 just before each DTVDru call, and that call
      // receives the string "tp" rather than the value itself.
      this.tp = (dynamic) this.Tabl((object) 1, (object) 2, (object) 3, (object) 4, (object) 5, (object) 6);
      this.DTVDru("A1", "p03", "tp");
      this.DTVSum("A1", "Razem", "Razem");
      this.T = this.DTVTabl("Razem", "Razem");
      // In this first group the Razem line prints T, the group's own totals, and only afterwards
      // adds them into T1.
      this.DruP("p04", "Razem", this.T[2], this.T[3], this.T[4], this.T[5], this.T[3] * 100 / this.T[2]);
      this.T1 = this.TablSum(this.T1, this.T);
      this.DTVRemove("A1");
      this.DTVRemove("Razem");
      this.p1 = (object) this.OO("sm730");
      this.p2 = (object) this.OO("sw731");
      this.DTVAdd("A1", "Sprzedaż towarów   \t\t\t     ", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      this.p1 = (object) this.OO("nm740");
      this.p2 = (object) this.OO("nw741");
      this.DTVAdd("A1", "Sprzedaż materiałów     \t\t\t", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      this.p1 = (object) this.OO("nm762");
      this.p2 = (object) this.OO("nw76110");
      this.DTVAdd("A1", "Sprzedaż środków trwałych\t\t\t\t", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      this.tp = (dynamic) this.Tabl((object) 1, (object) 2, (object) 3, (object) 4, (object) 5, (object) 6);
      this.DTVDru("A1", "p03", "tp");
      this.DTVSum("A1", "Razem", "Razem");
      this.T = this.DTVTabl("Razem", "Razem");
      this.T1 = this.TablSum(this.T1, this.T);
      // From this group on, TablSum runs before the print, so each Razem line shows the sum of all
      // groups so far. If the first two groups total 1000 and 300 at index 2, this line prints
      // 1300.
      this.DruP("p04", "Razem", this.T1[2], this.T1[3], this.T1[4], this.T1[5], this.T1[3] * 100 / this.T1[2]);
      this.DTVRemove("A1");
      this.DTVRemove("Razem");
      this.p1 = (object) 0;
      this.p2 = (object) this.OO("sw71020");
      // p1 is a literal 0 in these cost rows, so the ternary yields 0 instead of dividing. The
      // difference is then negative: p2 = 80 gives -80.
      this.DTVAdd("A1", "Koszty zarządu           \t\t", this.p1, this.p2, 0, this.p1 - this.p2, (this.p1 == 0 ? 0 : this.p2 * 100 / this.p1));
      this.p1 = (object) 0;
      this.p2 = (object) this.OO("sw71010");
      this.DTVAdd("A1", "Koszty ogólnozakładowe           \t\t", this.p1, this.p2, 0, this.p1 - this.p2, (this.p1 == 0 ? 0 : this.p2 * 100 / this.p1));
      this.tp = (dynamic) this.Tabl((object) 1, (object) 2, (object) 3, (object) 4, (object) 5, (object) 6);
      this.DTVDru("A1", "p03", "tp");
      this.DTVSum("A1", "Razem", "Razem");
      this.T = this.DTVTabl("Razem", "Razem");
      this.T1 = this.TablSum(this.T1, this.T);
      this.DruP("p04", "Razem", this.T1[2], this.T1[3], this.T1[4], this.T1[5], this.T1[3] * 100 / this.T1[2]);
      this.DTVRemove("A1");
      this.DTVRemove("Razem");
      this.p1 = (object) this.OO("sm760");
      this.p2 = (object) 0;
      this.DTVAdd("A1", "Przychody operacyjne    \t\t", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      this.p1 = (object) 0;
      this.p2 = (object) this.OO("sw761");
      this.p3 = (object) this.OO("sw76110");
      // The second value is sw761 less sw76110, and the difference adds p3 back so it equals p1 -
      // (p2 - p3). With p1 = 0, p2 = 500 and p3 = 120, the row shows 380 and -380.
      this.DTVAdd("A1", "Koszty operacyjne        \t", this.p1, this.p2 - this.p3, 0, this.p1 - this.p2 + this.p3, (this.p1 == 0 ? 0 : (this.p2 - this.p3) * 100 / this.p1));
      this.p1 = (object) this.OO("sm750");
      this.p2 = (object) 0;
      this.DTVAdd("A1", "Przychody finansowe    \t\t", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      this.p1 = (object) 0;
      this.p2 = (object) this.OO("sw751");
      this.DTVAdd("A1", "Koszty finansowe        \t", this.p1, this.p2, 0, this.p1 - this.p2, (this.p1 == 0 ? 0 : this.p2 * 100 / this.p1));
      this.p1 = (object) this.OO("sm770");
      this.p2 = (object) 0;
      this.DTVAdd("A1", "Zyski nadzwyczajne    \t\t", this.p1, this.p2, 0, this.p1 - this.p2, this.p2 * 100 / this.p1);
      this.p1 = (object) 0;
      this.p2 = (object) this.OO("sw771");
      this.DTVAdd("A1", "Straty nadzwyczajne        \t", this.p1, this.p2, 0, this.p1 - this.p2, (this.p1 == 0 ? 0 : this.p2 * 100 / this.p1));
      this.tp = (dynamic) this.Tabl((object) 1, (object) 2, (object) 3, (object) 4, (object) 5, (object) 6);
      this.DTVDru("A1", "p03", "tp");
      this.DTVSum("A1", "Razem", "Razem");
      this.T = this.DTVTabl("Razem", "Razem");
      this.T1 = this.TablSum(this.T1, this.T);
      this.DruP("p04", "Razem", this.T1[2], this.T1[3], this.T1[4], this.T1[5], this.T1[3] * 100 / this.T1[2]);
      this.DTVRemove("A1");
      this.DTVRemove("Razem");
      // This line reprints T1 under a new label without another TablSum, so it repeats the figures
      // of the Razem line just above.
      this.DruP("p04", "WYNIK FINANSOWY BRUTTO", this.T1[2], this.T1[3], this.T1[4], this.T1[5], this.T1[3] * 100 / this.T1[2]);
      this.DTVRemove("A1");
      this.DTVRemove("Razem");
      this.p1 = (object) 0;
      this.p2 = (object) this.OO("sw870");
      // The Podatek dochodowy row forms a one-row group of its own, and its total is added into T1
      // before the final line.
      this.DTVAdd("A1", "Podatek dochodowy\t\t", this.p1, this.p2, 0, this.p1 - this.p2, (this.p1 == 0 ? 0 : this.p2 * 100 / this.p1));
      this.tp = (dynamic) this.Tabl((object) 1, (object) 2, (object) 3, (object) 4, (object) 5, (object) 6);
      this.DTVDru("A1", "p03", "tp");
      this.DTVSum("A1", "Razem", "Razem");
      this.T = this.DTVTabl("Razem", "Razem");
      this.T1 = this.TablSum(this.T1, this.T);
      // The closing line prints the cumulative T1, which is the previous total plus the row above.
      this.DruP("p04", "WYNIK FINANSOWY NETTO", this.T1[2], this.T1[3], this.T1[4], this.T1[5], this.T1[3] * 100 / this.T1[2]);
    }
  }
}
