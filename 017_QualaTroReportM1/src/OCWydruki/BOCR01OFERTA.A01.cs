/*
 * Draws the body of a galvanizing price offer letter: a bold heading and greeting, a block drawn
 * by algorithm 15 after LineMove, the zinc uptake figure, a net or gross VAT note, optional notes,
 * transport and payment lines, closing sentences and a signature block. The y coordinate advances
 * after each drawn line, and after a DrawY call it may use the value left in yDraw.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
	public partial class BOCR01OFERTA : ReportBase
	{
		public void A01()
		{
			RunAlgor(raportShort, 91);

			x = 7; y = 85;
			this.DrawY("STR", "Ocynkowanie ogniowe według normy PN-EN ISO 1461", "CourierNew", 10, 1, 0, 0, 0, x, y, 0, 0, 0, 300);
			y = y + 10;
			tekst = @"  Szanowni Państwo,\n
                        Serdecznie dziękujemy za zainteresowanie ofertą naszej Ocynkowni. Poniżej przedstawiamy propozycję cenową: 
                     ";
			this.DrawY("STR", tekst, "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);

			// The spacing comes from yDraw as left by the previous DrawY: zero falls back to 6,
			// otherwise yDraw + 1 (yDraw 12 gives 13).
			if (yDraw == 0)
				n = 6;
			else
				n = yDraw + 1;

			y = y + n;
			this.LineMove(1, y);
			RunAlgor(15);
			// Resumes 10 below the position reported by GetPosY after algorithm 15 has run.
			y = GetPosY() + 10;
			this.DrawY("STR", "Teoretyczny pobór cynku " + ToString(sum_srednia) + " %", "CourierNew", 10, 1, 0, 0, 0, x, y, 0, 0, 0, 300);
			y = y + 5;
			this.DrawY("STR", "Zmiana ilościowa bądź jakościowa dostarczonego materiału może wpłynąć na cenę końcową.", "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);

			y = y + 5;

			// Only "N" selects the net wording; any other value, including empty, prints the gross
			// wording.
			if (t[10] == "N")
			{
				this.DrawY("STR", "Podane ceny są cenami netto, do których należy doliczyć 23% podatku.", "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);
				y = y + 5;
			}
			else
			{
				this.DrawY("STR", "Podane ceny są cenami brutto, które uwzględniają 23% podatku.", "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 300);
				y = y + 5;
			}

			if (!IsEmpty(TK[1]))
			{
				this.DrawY("STR", TK[1], "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0, 270);
				y = y + ((yDraw == 0) ? 6 : yDraw + 1);
			}
			if (!IsEmpty(t[5]))
			{
				this.DrawY("STR", "Transport: " + t[5], "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0);
				y = y + 5;
			}
			if (!IsEmpty(t[6]))
			{
				this.DrawY("STR", "Metoda płatności: " + t[6], "CourierNew", 10, 0, 0, 0, 0, x, y, 0, 0, 0);
				y = y + 5;
			}

			y = y + 10;
			this.Draw("STR", "W przypadku akceptacji, prosimy o potwierdzenie zamówienia powołując się na numer dokumentu.", "CourierNew", 10, 0, 0, 0, 0, x, y, 0);
			y = y + 10;
			this.Draw("STR", "Dla uzyskania dodatkowych informacji nasi pracownicy są do Państwa dyspozycji.", "CourierNew", 10, 1, 0, 0, 0, x, y, 0);
			y = y + 20;

			// Replaces the accumulated y, so the signature block always starts at 230, however
			// long the text above is.
			y = 200 + 30;

			this.Draw("STR", "Z poważaniem", "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
			y = y + 5;
			this.Draw("STR", t[7], "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
			y = y + 5;
			this.Draw("STR", t[8], "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
			y = y + 5;
			this.Draw("STR", t[9], "CourierNew", 10, 0, 0, 0, 0, 200, y, 0, 1);
		}
	}
}
