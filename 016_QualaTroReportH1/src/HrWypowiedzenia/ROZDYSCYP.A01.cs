/*
 * Lays out a letter ending an employment contract without notice through the employee's fault,
 * under Art. 52 § 1 of the Labour Code. It covers the addressee, the effective date, the contract
 * date, the reason, the legal basis, the appeal notice and the signature lines. Fixed Courier New
 * labels are drawn first, and bold values from t, data and powod are placed over their blank gaps.
 * p is increased after each row, and A19 is called after setting linie between sections.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class ROZDYSCYP : ReportBase
	{
		public void A01()
		{
			if (lp > 0) { NowaStrona(); }

			Draw("STR", t[8], "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);

			p = 35;
			linie = 5;
			A19();

			Draw("STR", "        Pan(i)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
			// The dotted rule is drawn at p + 1, and the bold value is drawn at p further right,
			// so the value appears written into the blank.
			Draw("STR", "               ...........................................", "Courier New", 10, 0, 0, 0, 0, 70, p + 1, 0, 0, 1);
			Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
			p = p + 5;

			Draw("STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
			Draw("STR", "               ...........................................", "Courier New", 10, 0, 0, 0, 0, 70, p + 1, 0, 0, 1);
			Draw("STR", t[3], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
			p = p + 5;

			Draw("STR", "               ", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
			Draw("STR", "               ...........................................", "Courier New", 10, 0, 0, 0, 0, 70, p + 1, 0, 0, 1);
			Draw("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);

			linie = 4;
			A19();

			// The run of spaces after "Z dniem" leaves room for the dd.MM.yyyy date that is drawn
			// over it at x 40.
			Draw("STR", "Z dniem               rozwiązuję z Panem(nią) bez zachowania okresu wypowiedzenia", "Courier New", 10, 0, 0, 0, 0, 20, p, 0);
			Draw("STR", "        .............", "Courier New", 10, 0, 0, 0, 0, 20, p + 1, 0);
			Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 40, p, 0);

			p = p + 5;
			Draw("STR", "z winy pracownika umowę o pracę zawartą w dniu                z powodu:", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
			Draw("STR", "                                               ..............", "Courier New", 10, 0, 0, 0, 0, 10, p + 1, 0, 0, 1);

			Draw("STR", t[5], "Courier New", 10, 1, 0, 0, 0, 115, p, 0);

			linie = 2;
			A19();

			DrawY("STR", powod, "Courier New", 10, 1, 0, 0, 0, 9, p, 0, 0, 0, 255);

			// When yDraw is 0 the next row is 5 below; otherwise it adds that height, so yDraw 12
			// moves p by 17.
			p = p + ((yDraw == 0) ? 5 : yDraw + 5);
			Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
			p = p + 5;
			Draw("STR", "Art. 52 § 1 Kodeksu Pracy.", "Courier New", 10, 1, 0, 0, 0, 10, p, 0);

			linie = 3;
			A19();

			Draw("STR", "Pouczenie:", "Courier New", 10, 4, 0, 0, 0, 10, p, 0);
			p = p + 5;
			Draw("STR", "Jednocześnie informuję, iż w terminie 21 dni od dnia doręczenia niniejszego pisma przy-", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
			p = p + 5;
			Draw("STR", "-sługuje Panu(i) prawo wniesienia odwołania do:", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
			p = p + 5;

			// Lengths 50 and 40 sum to 90, above 80, so t[6] and t[7] get separate dotted rows;
			// shorter pairs share one row joined by a comma.
			if ((Length(t[6]) + Length(t[7])) > 80)
			{
				Draw("STR", ".......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
				// Drawn at p - 1 so the text sits just above its dotted row.
				Draw("STR", t[6], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
				p = p + 5;
				Draw("STR", ".......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
				Draw("STR", t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
			}
			else
			{
				Draw("STR", ".......................................................................................", "Courier New", 10, 0, 0, 0, 0, 10, p, 0, 0, 1);
				Draw("STR", t[6] + ", " + t[7], "Courier New", 10, 1, 0, 0, 0, 15, p - 1, 0);
			}

			linie = 8;
			A19();

			// Both dotted signature rows share one line, with their size 9 captions split over the
			// two rows below.
			Draw("STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0, 0, 13, p, 0);
			p = p + 5;
			Draw("STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ", "Courier New", 9, 2, 0, 0, 0, 15, p, 0);
			p = p + 4;
			Draw("STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0, 0, 30, p, 0);
		}
	}
}
