/*
 * Builds the WYNF1OPG report as a sequence of row groups: each group reads values through OO, adds
 * rows to the "A1" set with DTVAdd, prints them with DTVDru, totals them into "Razem" and prints a
 * total line with DruP. Each row's columns are p1, p2, a zero, the difference p1 - p2 and the
 * percentage p2 * 100 / p1. T1 carries a running total across groups through TablSum. "A1" and
 * "Razem" are removed after each group, so the next group reuses the same names.
 */
using System.Windows.Forms;
using System.Linq.Expressions;

namespace QualaTro.Algor.Koszty.Kosztyopg
{
	public partial class WYNF1OPG : ReportBase
	{
		public void A11()
		{
			ColumnHide("p", 3);
			// The same aaa value is passed to every ZSINITO call that follows, which ties the
			// calendar and period values to it.
			aaa = id_users_mc;
			ZSINITO(aaa);
			ZSINITO("rok_kal", rokKala, aaa);
			ZSINITO("mc_kal", mcKala, aaa);
			ZSINITO("rok", arok, aaa);
			ZSINITO("mc", amc, aaa);
			// T1 starts as a text-and-zero row and becomes the cumulative total that each group's
			// sum is added into.
			T1 = Tabl(" ", " ", 0, 0, 0, 0, 0);
			A90();
			Header("WYNF1OPG", 91);
			p1 = OO("hm700");
			p2 = OO("hw710");
			// For example, p1 = 200 and p2 = 150 give a difference of 50 and a percentage of 75.
			DTVAdd("A1", "Produkcja podstawowa\t\t\t     ", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			p1 = OO("hm701+hm702+hm703");
			p2 = OO("hw711");
			DTVAdd("A1", "Sprzedaż usług niematerialnych  \t", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			tp = Tabl(1, 2, 3, 4, 5, 6);
			DTVDru("A1", "p03", "tp");
			DTVSum("A1", "Razem", "Razem");
			T = DTVTabl("Razem", "Razem");
			// The first total line prints T, this group's own sum, before T1 is updated.
			DruP("p04", "Razem", T[2], T[3], T[4], T[5], T[3] * 100 / T[2]);
			T1 = TablSum(T1, T);
			DTVRemove("A1");
			DTVRemove("Razem");
			p1 = OO("hm733");
			p2 = OO("hw731");
			DTVAdd("A1", "Towary handlowe   \t\t\t     ", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			p1 = OO("hm740");
			p2 = OO("hw741");
			DTVAdd("A1", "Materiały           \t\t\t\t", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			tp = Tabl(1, 2, 3, 4, 5, 6);
			DTVDru("A1", "p03", "tp");
			DTVSum("A1", "Razem", "Razem");
			T = DTVTabl("Razem", "Razem");
			T1 = TablSum(T1, T);
			// From here on, total lines print T1, the cumulative total including earlier groups,
			// and not the group's own T.
			DruP("p04", "Razem", T1[2], T1[3], T1[4], T1[5], T1[3] * 100 / T1[2]);
			DTVRemove("A1");
			DTVRemove("Razem");
			// Cost-only rows set p1 to zero, so their percentage column shows zero instead of
			// dividing p2 * 100 by p1.
			p1 = 0;
			p2 = OO("hw751");
			DTVAdd("A1", "Koszty finansowe           \t\t", p1, p2, 0, p1 - p2, p1 == 0 ? 0 : p2 * 100 / p1);
			p1 = OO("hm750");
			p2 = 0;
			DTVAdd("A1", "Przychody finansowe\t\t\t\t", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			p1 = OO("hm760+hm762");
			p2 = 0;
			DTVAdd("A1", "Pozostałe przychody\t\t\t\t", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			p1 = 0;
			p2 = OO("hw761");
			DTVAdd("A1", "Koszty operacji fin.\t\t\t\t", p1, p2, 0, p1 - p2, p1 == 0 ? 0 : p2 * 100 / p1);
			tp = Tabl(1, 2, 3, 4, 5, 6);
			DTVDru("A1", "p03", "tp");
			DTVSum("A1", "Razem", "Razem");
			T = DTVTabl("Razem", "Razem");
			T1 = TablSum(T1, T);
			DruP("p04", "Razem", T1[2], T1[3], T1[4], T1[5], T1[3] * 100 / T1[2]);
			DTVRemove("A1");
			DTVRemove("Razem");
			p1 = OO("hm770");
			p2 = 0;
			DTVAdd("A1", "Zyski nadzwyczajne    \t\t", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			p1 = 0;
			p2 = OO("hw771");
			DTVAdd("A1", "Straty nadzwyczajne        \t", p1, p2, 0, p1 - p2, p1 == 0 ? 0 : p2 * 100 / p1);
			tp = Tabl(1, 2, 3, 4, 5, 6);
			DTVDru("A1", "p03", "tp");
			DTVSum("A1", "Razem", "Razem");
			T = DTVTabl("Razem", "Razem");
			T1 = TablSum(T1, T);
			DruP("p04", "Razem", T1[2], T1[3], T1[4], T1[5], T1[3] * 100 / T1[2]);
			DTVRemove("A1");
			DTVRemove("Razem");
			p1 = 0;
			p2 = OO("hw771");
			DTVAdd("A1", "Straty nadzwyczajne \t", p1, p2, 0, p1 - p2, p1 == 0 ? 0 : p2 * 100 / p1);
			p1 = OO("hm770");
			p2 = 0;
			DTVAdd("A1", "Zyski nadzwyczajne   \t", p1, p2, 0, p1 - p2, p2 * 100 / p1);
			tp = Tabl(1, 2, 3, 4, 5, 6);
			DTVDru("A1", "p03", "tp");
			tp = Tabl(1, 2, 3, 4, 5, -1);
			DTVSum("A1", "Razem", "WYNIK BRUTTO");
			T = DTVTabl("Razem", "WYNIK BRUTTO");
			// T is read here but not added into T1, so this line prints T1 as it stood after the
			// previous group.
			DruP("p04", "WYNIK FINANSOWY BRUTTO", T1[2], T1[3], T1[4], T1[5], T1[3] * 100 / T1[2]);
			DTVRemove("A1");
			DTVRemove("Razem");
			p1 = 0;
			p2 = OO("hw870");
			DTVAdd("A1", "Inne obciążenia wyniku    \t\t", p1, p2, 0, p1 - p2, p1 == 0 ? 0 : p2 * 100 / p1);
			tp = Tabl(1, 2, 3, 4, 5, 6);
			DTVDru("A1", "p03", "tp");
			DTVSum("A1", "Razem", "Razem");
			T = DTVTabl("Razem", "Razem");
			T1 = TablSum(T1, T);
			// After the last group is added, T1 holds the total printed as the net result.
			DruP("p04", "WYNIK FINANSOWY NETTO", T1[2], T1[3], T1[4], T1[5], T1[3] * 100 / T1[2]);
		}
	}
}
