/*
 * Prints the header of a warehouse document: sets the report title and flags from TKlient, runs
 * one of two header algorithms, then prints document details and the item table's column headings.
 * Unless TKlient[15] is "NIE", each detail line also prints the matching TAdres entry in its right
 * column.
 */
namespace QualaTro.Report.M1.MgFakturaWz
{
    using QualaTro.Algor;

    public partial class WZFAKTURA1 : ReportBase
    {
        public void A91()
        {
            tytRaport = ("Dokument magazynowy: " + TKlient[1]) + " nr " + ToString(TKlient[5]);
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytRaport;
            raport_selekcja = false;
            raport_nazwa_rm1 = orgkop;
            raport_nazwa_rm2 = "";
            raport_bdo = true;
            if (pol_str)
            {
                // raport_dy is set only on this branch, before NAGLOWEK2 runs.
                raport_dy = 147;
                RunAlgor("NAGLOWEK2", 0);
            }
            else
            {
                RunAlgor("NAGLOWEK0", 0);
            }
            if (TKlient[15] != "NIE")
            {
                this.LineMove(3, "v01");
                this.DruP("v02", "Magazyn:", TKlient[3] + " - " + TKlient[4], TAdres[0]);
                this.DruP("v02", "Data dokumentu: ", TKlient[6], TAdres[1]);
                this.DruP("v02", "Nr kontrahenta:", TKlient[16], TAdres[2]);
                // The caption is blanked when TKlient[26] is empty, so TAdres[3] still prints
                // without an empty invoice label.
                tekst = Length(TKlient[26]) > 0 ? "Nr faktury:" : "";
                this.DruP("v02", tekst, TKlient[26], TAdres[3]);
                this.DruP("v02", "", "", TAdres[4]);
                if (!IsEmpty(TKlient[8]))
                {
                    this.DruP("v02", "Opis:", TKlient[8], TAdres[5]);
                }
                // With no description, an unlabelled line still prints TAdres[5].
                if (IsEmpty(TKlient[8]) && !IsEmpty(TAdres[5]))
                {
                    this.DruP("v02", "", "", TAdres[5]);
                }
            }
            else
            {
                this.LineMove(3, "v01");
                this.DruP("v02", "Magazyn:", TKlient[3] + " - " + TKlient[4], "");
                this.DruP("v02", "Data dokumentu: ", TKlient[6], "");
                if (!IsEmpty(TKlient[8]))
                {
                    this.DruP("v02", "Opis:", TKlient[8], "");
                }
            }
            this.LineMove(1, "p01");
            // Each column's heading reads across both rows, e.g. "Indeks odbiorcy", "Cena zakupu".
            this.DruP("p01", "Lp", "Indeks", "Indeks", "Nazwa", "Jm", "Ilość", "Cena  ", "Wartość");
            this.DruP("p02", "  ", "      ", "odbiorcy", "   ", "  ", "     ", "zakupu", "netto  ");
        }
    }
}
