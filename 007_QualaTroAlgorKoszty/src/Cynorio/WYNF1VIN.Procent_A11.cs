/*
 * A11 sets the user, calendar and period values through ZSINITO, runs A90, writes a header, then
 * prints rows in four groups. Each row holds an amount from OO, a second amount, a third column,
 * their difference and the second as a percent of the first. After each group it prints the rows,
 * totals them under Razem and reads the totals back into T, so each printed total is cumulative,
 * ending with WYNIK BRUTTO.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Cynorio
{
  public partial class WYNF1VIN : ReportBase
  {
    /// <summary>
    /// b as a percent of a, 0 where a is 0 (a line with no base, such as the costs' own lines).
    /// </summary>
    private dynamic Procent(dynamic b, dynamic a)
    {
      // With int operands the division truncates: b=25, a=200 gives 2500/200 = 12.
      return a == 0 ? (object)0 : b * 100 / a;
    }

    public void A11()
    {
      aaa = id_users_mc;

      ZSINITO(aaa);
      ZSINITO("rok_kal", rokKala, aaa);
      ZSINITO("mc_kal", mcKala, aaa);
      ZSINITO("rok", arok, aaa);
      ZSINITO("mc", amc, aaa);

      A90();

      Header("WYNF1VIN", 91);

      p1 = OO("sm701");
      p2 = OO("sw711");
      p3 = OO("nm781");

      // Example: p1=1000, p2=800 gives difference 200 and percent 80; only this row fills the
      // third column.
      DTVAdd("A1", "Wyroby gotowe\t\t\t", p1, p2, p3, p1 - p2, Procent(p2, p1));

      p1 = OO("sm732");
      p2 = OO("sw737");

      DTVAdd("A1", "Towary              \t\t\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      p1 = OO("sm706+sm733+sm702");
      p2 = 0;
      DTVAdd("A1", "Pozostała sprzedaż\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      // On these cost rows p1 is 0, so Procent returns 0 instead of dividing by zero.
      p1 = 0;
      p2 = OO("sw713");
      DTVAdd("A1", "Koszty sklepu  \t\t\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      p1 = 0;
      p2 = OO("sw723");
      DTVAdd("A1", "Koszty zakupu\t\t\t\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      p1 = 0;
      p2 = OO("sw727");
      DTVAdd("A1", "Koszty sprzedaży\t\t\t\t\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      p1 = 0;
      p2 = OO("sw725");
      DTVAdd("A1", "Koszty ogólnozakładowe\t\t\t\t\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      // DTVDru gets the name "tp", not its value, so tp is set just before each call.
      tp = Tabl(1, 2, 3, 4, 5, 6);
      DTVDru("A1", "p03", "tp");
      DTVSum("A1", "Razem", "Razem");
      T = DTVTabl("Razem", "Razem");
      // The percent is recomputed from the totals, not summed from the row percents.
      DruP("p04", "Razem", T[2], T[3], T[4], T[5], Procent(T[3], T[2]));
      DTVRemove("A1");
      DTVRemove("Razem");

      p1 = OO("sm742");
      p2 = OO("sw747");

      DTVAdd("A1", "Sprzedaz materialow \t\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      tp = Tabl(1, 2, 3, 4, 5, 6);
      DTVDru("A1", "p03", "tp");
      DTVSum("A1", "Razem", "Razem");
      T1 = DTVTabl("Razem", "Razem");
      // T still holds the first group's totals, so this line prints groups one and two together.
      T = TablSum(T, T1);
      DruP("p04", "Razem", T[2], T[3], T[4], T[5], Procent(T[3], T[2]));
      DTVRemove("A1");
      DTVRemove("Razem");

      p1 = OO("sm761");
      p2 = OO("sw76806");
      DTVAdd("A1", "Sprzedaż środków trwałych\t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      p1 = OO("sm763");
      // sw76806 is already on the row above, so it is taken out of sw768 here and counted once.
      p2 = OO("sw768-sw76806");
      DTVAdd("A1", "Pozost. przych. i koszty operacyjne   \t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      p1 = OO("sm753");
      p2 = OO("sw757");

      DTVAdd("A1", "Pozost. przych. i koszty finansowe   \t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      tp = Tabl(1, 2, 3, 4, 5, 6);
      DTVDru("A1", "p03", "tp");
      DTVSum("A1", "Razem", "Razem");
      T1 = DTVTabl("Razem", "Razem");
      T = TablSum(T, T1);
      DruP("p04", "Razem", T[2], T[3], T[4], T[5], Procent(T[3], T[2]));
      DTVRemove("A1");
      DTVRemove("Razem");

      p1 = 0;
      p2 = OO("sw771");
      DTVAdd("A1", "Straty nadzwyczajne  \t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      p1 = OO("sw772");
      p2 = 0;
      DTVAdd("A1", "Zyski nadzwyczajne  \t", p1, p2, 0, p1 - p2, Procent(p2, p1));

      tp = Tabl(1, 2, 3, 4, 5, 6);
      DTVDru("A1", "p03", "tp");
      tp = Tabl(1, 2, 3, 4, 5, -1);
      DTVSum("A1", "Razem", "WYNIK BRUTTO");
      T1 = DTVTabl("Razem", "WYNIK BRUTTO");
      T = TablSum(T, T1);

      p2 = Procent(T[3], T[2]);
      DruP("p04", "WYNIK BRUTTO", T[2], T[3], T[4], T[5], p2);
      DTVRemove("A1");
      DTVRemove("Razem");
    }
  }
}
