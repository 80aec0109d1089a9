/*
 * Builds the header of a warehouse document report. It sets the title and report flags, runs one
 * of two header algorithms depending on pol_str, and prints document details from TKlient, with
 * TAdres lines alongside when TKlient[15] is not "NIE". It ends with the two-row column heading of
 * the item table.
 */
using QualaTro.Report.M1;
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgFakturaWz
{
	public partial class WZFAKTURA2 : ReportBase
	{
		public void A91()
		{
			base.tytRaport = "Dokument magazynowy: " + base.TKlient [1] + " nr " + ToString(base.TKlient [5]);
			base.raport_strona = true;
			base.raport_move = true;
			base.raport_nazwa = base.tytRaport;
			base.raport_selekcja = false;
			base.raport_nazwa_rm1 = base.orgkop;
			base.raport_nazwa_rm2 = "";
			base.raport_bdo = true;
			if (base.pol_str) {
				//#2.PROG;raport_dy:= 147;
				//#2.PROG;exec:= NAGLOWEK2 (0);
				base.raport_dy = (dynamic) 147;
				base.RunAlgor("NAGLOWEK2", 0);
			}
			 else {
				//#2.PROG;exec:= NAGLOWEK0 (0);
				base.RunAlgor("NAGLOWEK0", 0);
			}

			if (base.TKlient [15] != "NIE") {
				base.LineMove(3, "v01");
				DruP("v02", "Magazyn:", base.TKlient [3] + " - " + base.TKlient [4], base.TAdres [0]);
				
				DruP("v02", "Data dokumentu: ", base.TKlient [6], base.TAdres [1]);
				DruP("v02", "Nr kontrahenta:", base.TKlient [16], base.TAdres [2]);
				// The caption is blanked when TKlient[26] is empty, so the row still carries
				// TAdres[3] without a stray label.
				base.tekst = Length(base.TKlient [26]) > 0 ? "Nr faktury:" : "";

				DruP("v02", base.tekst, base.TKlient [26], base.TAdres [3]);

				DruP("v02", "", "", base.TAdres [4]);
				if (!IsEmpty(base.TKlient [8])) {
					DruP("v02", "Opis:", base.TKlient [8], base.TAdres [5]);
				}

				// Without a description, TAdres[5] is still printed alone, so the address block
				// stays complete.
				if (IsEmpty(base.TKlient [8]) && !IsEmpty(base.TAdres [5])) {
					DruP("v02", "", "", base.TAdres [5]);
				}

			} else {
				base.LineMove(3, "v01");
				DruP("v02", "Magazyn:", base.TKlient [3] + " - " + base.TKlient [4], "");
				DruP("v02", "Data dokumentu: ", base.TKlient [6], base.TKlient [10]);
				if (!IsEmpty(base.TKlient [8])) {
					DruP("v02", "Opis:", base.TKlient [8], "");
				}
			}

			base.LineMove(1, "p01");
			base.DruP(new string[] { "p01", "Lp", "Indeks", "Indeks", "Nazwa", "Jm", "Ilość", "Cena     ", "Wartość  " });
			// This second row continues the captions of p01 beneath them.
			base.DruP(new string[] { "p02", "  ", "      ", "odbiorcy", "   ", "  ", "     ", "sprzedaży", "sprzedaży" });
		}
	}
}
