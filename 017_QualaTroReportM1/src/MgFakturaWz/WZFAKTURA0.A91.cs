/*
 * Sets up the report title and flags and prints the header of a warehouse document before its item
 * lines. A header algorithm runs first, picked by pol_str. Customer fields are then printed with
 * TAdres entries beside them, or in a shorter layout when TKlient[15] is "NIE". Two column-heading
 * lines end the output.
 */
using QualaTro.Algor;
using QualaTro.Report.M1.MgFakturaWz;
namespace QualaTro.Report.M1.MgFakturaWz
{
	// Baza raportu
	public partial class WZFAKTURA0 : ReportBase
	{
		public void A91()
		{
            tytRaport = "Dokument magazynowy: " + TKlient[1] + " nr " + ToString(TKlient[5]);
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytRaport;
            raport_selekcja = false;
            raport_nazwa_rm1 = orgkop;
            raport_nazwa_rm2 = "";
            raport_bdo = true;
            // With pol_str set, raport_dy becomes 147 and NAGLOWEK2 runs; otherwise NAGLOWEK0
            // runs.
            if (pol_str)
            {
                raport_dy = 147;
                RunAlgor("NAGLOWEK2", 0);
            }
            else
                RunAlgor("NAGLOWEK0", 0);
            if (TKlient[15] != "NIE")
            {
                LineMove(3, "v01");
                DruP("v02", "Magazyn:", TKlient[3] + " - " + TKlient[4], TAdres[0]);
                DruP("v02", "Data dokumentu: ", TKlient[6], TAdres[1]);
                DruP("v02", "Nr kontrahenta:", TKlient[16], TAdres[2]);
                // When TKlient[26] is empty the label is blank, but the row still prints so
                // TAdres[3] appears.
                tekst = Length(TKlient[26]) > 0 ? "Nr faktury:" : "";
                DruP("v02", tekst, TKlient[26], TAdres[3]);
                DruP("v02", "", "", TAdres[4]);
                if (!IsEmpty(TKlient[8]))
                    DruP("v02", "Opis:", TKlient[8], TAdres[5]);
                // With no description, TAdres[5] still prints on its own row if it has a value.
                if (IsEmpty(TKlient[8]) && !IsEmpty(TAdres[5]))
                    DruP("v02", "", "", TAdres[5]);
            } 
            else
            {
                LineMove(3, "v01");
                DruP("v02", "Magazyn:", TKlient[3] + " - " + TKlient[4], "");
                // In the short layout, TKlient[10] fills the slot that TAdres uses above.
                DruP("v02", "Data dokumentu: ", TKlient[6], TKlient[10]);
                if (!IsEmpty(TKlient[8]))
                    DruP("v02", "Opis:", TKlient[8], "");
            }
            LineMove(1, "p01");
            // The headings span two lines, "p01" and "p02", so each column title can wrap.
            DruP("p01", "Lp", "Indeks", "Indeks", "Nazwa", "Jm", "Ilość", "Cena  ", "Wartość");
            DruP("p02", "  ", "      ", "odbiorcy", "   ", "  ", "     ", "zakupu", "netto  ");
        }
	}
}
