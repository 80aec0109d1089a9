/*
 * Lays out a bank transfer slip on an invoice: it draws the frames and fixed labels, then prints
 * the payee, the amount, the bank account, the buyer and the payment reference in two columns. Row
 * positions are shared through base fields, and the line counts returned by DruY decide how far
 * LineMove steps back before the next row.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.FaktRtfy
{
	public partial class GFAKTURARTF : ReportBase
	{
		public void A50()
		{
			// The slip's top edge moves up with the top margin, e.g. a margin of 10 gives y0 205.
			base.y0 = 215 - DF["margines_gora"];
			Draw("REC", 7, base.y0, 68, 67, 0, 0, 0, 1);
			Draw("REC", 75, base.y0, 137, 67, 0, 0, 0, 1);
			Draw("LIN", 75, base.y0 + 13, 211, base.y0 + 13, 0, 0, 0, 1);
			Draw("LIN", 75, base.y0 + 13, 211, base.y0 + 13, 0, 0, 0, 1);
			Draw("LIN", 75, base.y0 + 20, 211, base.y0 + 20, 0, 0, 0, 1);
			Draw("LIN", 75, base.y0 + 54, 211, base.y0 + 54, 0, 0, 0, 1);
			Draw("LIN", 160, base.y0 + 54, 160, base.y0 + 67, 0, 0, 0, 1);
			Draw("LIN", 190, base.y0 + 54, 190, base.y0 + 67, 0, 0, 0, 1);
			Draw("STR", "pieczęć, data, podpis", "Verdana", 7, 0, 0, 0, 0, 80, 278 - DF["margines_gora"], 0);
			Draw("STR", "opłata", "Verdana", 7, 0, 0, 0, 0, 160, 278 - DF["margines_gora"], 0);
			base.poz_y = base.GetPosY();
			// Advances from the current print position down to row 215, where the slip starts.
			base.prz_lin = 215 - base.poz_y;
			LineMove(1, base.prz_lin);
			base.nazwa_f = DF["f_nazwa1w"] + " " + DF["f_nazwa2w"] + " " + DF["f_nazwa3w"];
			base.adres_f = DF["f_adres1w"] + " " + DF["f_adres2w"];
			DruP("g02", "", base.format, "", base.nazwa_f);
			// Prints the amount in words beside the payee address, then rolls back on g03 by the
			// count DruY returns.
			base.iy = DruY("g03", "Słownie:", base.slownie, "", base.adres_f);
			if (base.iy > 0)
			{
				LineMove(-base.iy, "g03");
			}
			DruP("g03", "", "", "", DF["rach_bank_pln"]);
			base.kwota = "Wpłata PLN " + base.format;
			base.LineMove(1, 3);
			DruP("g02", "", "", "", base.kwota);
			base.LineMove(-1, "g02");
			base.iyo = DruY("g02", "Odbiorca:", base.nazwa_f, "", "");
			// A positive iyo backs up iyo-1 rows, e.g. 3 backs up 2 and 1 backs up none, while
			// zero steps one row forward instead.
			if (base.iyo > 0)
			{
				base.iyo_old = base.iyo - 1;
				if (base.iyo_old != 0)
				{
					LineMove(-base.iyo_old, "g02");
				}
			}
			if (base.iyo == 0)
			{
				base.LineMove(1, "g02");
			}
			base.iyk = DruY("g01", "", DF["f_adres1w"], "Kwota słownie:", base.slownie);
			if (base.iyk > 0)
			{
				LineMove(-base.iyk, "g01");
			}
			DruP("g03", "", DF["f_adres2w"], "", "");
			DruP("g03", "", DF["rach_bank_pln"], "", "");
			base.nazwa = DF["k_nazwa1"] + " " + DF["k_nazwa2"] + " " + DF["k_nazwa3"];
			base.iyn = DruY("g04", "Nabywca:", base.nazwa, "Zleceniodawca:", base.nazwa);
			// When the buyer row reports a count, the left column is printed first, then the
			// position is rewound by iyn and fixed steps to print the right column. Otherwise both
			// columns are printed together.
			if (base.iyn > 0)
			{
				DruP("g01", "", DF["k_adres1"], "", "");
				DruP("g01", "", DF["k_adres2"], "", "");
				base.LineMove(1, 1);
				DruP("g01", "Tytułem:", "Zapłata za fakturę: " + DF["nr_faktury"], "", "");
				base.LineMove(1, 2);
				base.term_plat = "Termin płatności: " + DF["t_platnosci_w"];
				DruP("g03", base.term_plat, "", "", "");
				LineMove(-base.iyn, "g01");
				base.LineMove(-2, "g01");
				base.LineMove(-1, 3);
				base.LineMove(-1, "g03");
				DruP("g01", "", "", "", DF["k_adres1"]);
				DruP("g01", "", "", "", DF["k_adres2"]);
				base.LineMove(1, 2);
				DruP("g01", "", "", "Tytułem:", "Zaplata za fakturę: " + DF["nr_faktury"]);
				return;
			}
			DruP("g01", "", DF["k_adres1"], "", DF["k_adres1"]);
			DruP("g01", "", DF["k_adres2"], "", DF["k_adres2"]);
			base.LineMove(1, 2);
			DruP("g01", "", "", "Tytułem:", "Zaplata za fakturę: " + DF["nr_faktury"]);
			base.LineMove(-1, "g01");
			base.LineMove(1, 2);
			DruP("g01", "Tytułem:", "Zapłata za fakturę: " + DF["nr_faktury"], "", "");
			base.LineMove(1, 4);
			base.term_plat = "Termin płatności: " + DF["t_platnosci_w"];
			DruP("g03", base.term_plat, "", "", "");
		}
	}
}
