/*
 * Builds a report in four groups of rows after setting the user month parameters and printing the
 * header. Each group adds rows to "A1", prints them with DTVDru, sums them into "Razem", and
 * prints a total line. That total line uses T, which starts from the first group's sum and is
 * combined with each later group's sum through TablSum. The last total line is labelled "WYNIK
 * BRUTTO".
 */
namespace QualaTro.Algor.Koszty.Cynorio
{
    public partial class WYNF1VIN : ReportBase
    {
        public void A10()
        {
            aaa = id_users_mc;
            // The five ZSINITO settings are all made before A90 and Header run.
            ZSINITO(aaa);
            ZSINITO("rok_kal", rokKala, aaa);
            ZSINITO("mc_kal", mcKala, aaa);
            ZSINITO("rok", arok, aaa);
            ZSINITO("mc", amc, aaa);
            A90();
            Header("WYNF1VIN", 91);
            p1 = OO("hm701");
            p2 = OO("hw711");
            p3 = OO("mm781");
            // Each row passes p1, p2, a third value (non-zero only in this first row), p1 - p2,
            // and Procent(p2, p1); for example p1 = 100 and p2 = 80 give a difference of 20.
            DTVAdd("A1", "Wyroby gotowe\t\t\t", p1, p2, p3, (p1 - p2), Procent(p2, p1));
            p1 = OO("hm732");
            p2 = OO("hw737");
            DTVAdd("A1", "Towary              \t\t\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            // p2 is zero here, so the difference column equals p1.
            p1 = OO("hm706+hm733+hm702"); p2 = 0;
            DTVAdd("A1", "Pozostała sprzedaż\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            // p1 is zero in the cost rows, so their difference is -p2.
            p1 = 0; p2 = OO("hw713");
            DTVAdd("A1", "Koszty sklepu  \t\t\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            p1 = 0; p2 = OO("hw723");
            DTVAdd("A1", "Koszty zakupu\t\t\t\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            p1 = 0; p2 = OO("hw727");
            DTVAdd("A1", "Koszty sprzedaży\t\t\t\t\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            p1 = 0; p2 = OO("hw725");
            DTVAdd("A1", "Koszty ogólnozakładowe\t\t\t\t\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            tp = Tabl(1, 2, 3, 4, 5, 6);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            // T holds the first group's sum; its indexes 2 to 5 feed the printed total line.
            T = DTVTabl("Razem", "Razem");
            DruP("p04", "Razem", T[2], T[3], T[4], T[5], Procent(T[3], T[2]));
            // The next group reuses the names "A1" and "Razem", so both are removed first.
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = OO("hm742");
            p2 = OO("hw747");
            DTVAdd("A1", "Sprzedaz materialow \t\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            tp = Tabl(1, 2, 3, 4, 5, 6);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            // Combining the second group's sum into T makes this printed line cover both groups so
            // far.
            T = TablSum(T, T1);
            DruP("p04", "Razem", T[2], T[3], T[4], T[5], Procent(T[3], T[2]));
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = OO("hm761");
            p2 = OO("hw76806");
            DTVAdd("A1", "Sprzedaż środków trwałych\t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            p1 = OO("hm763");
            p2 = OO("hw768-hw76806");
            DTVAdd("A1", "Pozost. przych. i koszty operacyjne   \t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            p1 = OO("hm753");
            p2 = OO("hw757");
            DTVAdd("A1", "Pozost. przych. i koszty finansowe   \t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            tp = Tabl(1, 2, 3, 4, 5, 6);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            T = TablSum(T, T1);
            DruP("p04", "Razem", T[2], T[3], T[4], T[5], Procent(T[3], T[2]));
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = 0;
            p2 = OO("hw771");
            DTVAdd("A1", "Straty nadzwyczajne  \t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            p1 = OO("hw772");
            p2 = 0;
            DTVAdd("A1", "Zyski nadzwyczajne  \t", p1, p2, 0, (p1 - p2), Procent(p2, p1));
            tp = Tabl(1, 2, 3, 4, 5, 6);
            DTVDru("A1", "p03", "tp");
            tp = Tabl(1, 2, 3, 4, 5, -1);
            // The final sum row is labelled "WYNIK BRUTTO", and the next line reads it back by
            // that label.
            DTVSum("A1", "Razem", "WYNIK BRUTTO");
            T1 = DTVTabl("Razem", "WYNIK BRUTTO");
            T = TablSum(T, T1);
            DruP("p04", "WYNIK BRUTTO", T[2], T[3], T[4], T[5], Procent(T[3], T[2]));
            DTVRemove("A1");
            DTVRemove("Razem");
        }
    }


}
