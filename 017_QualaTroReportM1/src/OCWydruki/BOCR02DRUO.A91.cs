/*
 * Lays out the top of a printed page: a rule, a header drawn by the NAGLOWEKDK algorithm, then
 * boxed rows for the TK number and date, the client lines from KONTR, and an optional contact row
 * from KON. Placement relies on shared fields: x and dx fix the left edge and width, and y is a
 * running vertical cursor that each row advances by its own height.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
	public partial class BOCR02DRUO : ReportBase
	{
		public void A91()
		{
			y = 6;
			x = 7;
			dx = 195;
			Draw("REC", x, y, dx, 1, 0, 0, 0, 1);
			y += 1;
			raport_strona = false;
			RunAlgor("NAGLOWEKDK", 0);
			// y is reset to a fixed 27 instead of continuing from the header, so this block always
			// starts at the same height, whatever y the algorithm leaves behind.
			y = 27;
			Draw("REC", x, y, dx, 1, 0, 0, 0, 1);
			y += 1;
			Draw("REC", x, y, dx, 7, 0, 0, 0, 1);
			Draw("STR", "Dowód przyjęcia", "Verdana", 10, 0, 0, 0, 0, 10, (y + 1), 0); //STR                       1      10      31      46                     6 //@"Dowód przyjęcia"
			// The two TK values are joined with a slash into one string.
			Draw("STR", (TK[2] + "/" + TK[3]), "Verdana", 10, 1, 0, 0, 0, 75, (y + 1), 0, 1);
			Draw("STR", "Data przyjęcia", "Verdana", 10, 0, 0, 0, 0, 175, (y + 1), 0, 1);
			Draw("STR", Format(TK[4], "dd.MM.yyyy"), "Verdana", 10, 1, 0, 0, 0, 200, (y + 1), 0, 1);
			y += 7;
			Draw("REC", x, y, dx, 1, 0, 0, 0, 1);
			y += 1;
			// Client rows have no filled band, so each 6-unit row draws its own box sides at x and
			// x+dx.
			Draw("LIN", x, y, x, (y + 6), 0, 0, 0, 1);
			Draw("LIN", (dx + x), y, (dx + x), (y + 6), 0, 0, 0, 1);
			Draw("STR", "Klient", "Verdana", 10, 0, 0, 0, 0, 10, (y + 1), 0); //STR                       1      66      71      85                     5 //@"Klient"
			Draw("STR", KONTR[0], "Verdana", 10, 1, 0, 0, 0, 40, (y + 1), 0);
			y += 6;
			// KONTR[1] and KONTR[2] are skipped when empty, so they take no space, while KONTR[3]
			// and KONTR[4] are always printed.
			if (!IsEmpty(KONTR[1]))
			{
				Draw("LIN", x, y, x, (y + 6), 0, 0, 0, 1);
				Draw("LIN", (dx + x), y, (dx + x), (y + 6), 0, 0, 0, 1);
				Draw("STR", KONTR[1], "Verdana", 10, 1, 0, 0, 0, 40, y, 0);
				y += 6;
			}
			if (!IsEmpty(KONTR[2]))
			{
				Draw("LIN", x, y, x, (y + 6), 0, 0, 0, 1);
				Draw("LIN", (dx + x), y, (dx + x), (y + 6), 0, 0, 0, 1);
				Draw("STR", KONTR[2], "Verdana", 10, 1, 0, 0, 0, 40, y, 0);
				y += 6;
			}
			Draw("LIN", x, y, x, (y + 6), 0, 0, 0, 1);
			Draw("LIN", (dx + x), y, (dx + x), (y + 6), 0, 0, 0, 1);
			Draw("STR", KONTR[3], "Verdana", 10, 1, 0, 0, 0, 40, y, 0);
			y += 6;
			Draw("LIN", x, y, x, (y + 6), 0, 0, 0, 1);
			Draw("LIN", (dx + x), y, (dx + x), (y + 6), 0, 0, 0, 1);
			Draw("STR", KONTR[4], "Verdana", 10, 1, 0, 0, 0, 40, y, 0);
			y += 6;
			Draw("REC", x, y, dx, 1, 0, 0, 0, 1);
			y += 1;
			// The contact row and its closing rule appear only if a name or phone is present;
			// otherwise y ends just below the client box's rule.
			if (!IsEmpty(KON[0]) || !IsEmpty(KON[1]))
			{
				Draw("REC", x, y, dx, 7, 0, 0, 0, 1);
				Draw("STR", "Osoba do kontaktu", "Verdana", 10, 0, 0, 0, 0, 10, (y + 1), 0); //STR                       1     199     216     245                    19 //@"Osoba do kontaktu"
				Draw("STR", KON[0], "Verdana", 10, 1, 0, 0, 0, 45, (y + 1), 0);
				Draw("STR", "Telefon", "Verdana", 10, 0, 0, 0, 0, 165, (y + 1), 0, 1);
				Draw("STR", KON[1], "Verdana", 10, 1, 0, 0, 0, 200, (y + 1), 0, 1);
				y += 7;
				Draw("REC", x, y, dx, 1, 0, 0, 0, 1);
				y += 1;
			}
		}
	}
}
