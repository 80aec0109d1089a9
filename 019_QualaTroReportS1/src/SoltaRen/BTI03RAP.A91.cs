/*
 * Lays out the opening of an inventory-differences report. A91 sets the report flags, runs the
 * header algorithm, then draws the inventory-type block, the difference lines, the committee table
 * and the two-row column header. It writes through `Draw`, `DruP` and `LineMove` in a fixed
 * top-to-bottom order, reading values from `TGr` and `Dane`.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI03RAP : ReportBase
    {
        /// <summary>
        /// Runs in the order it prints, so moving a call moves its output on the page.
        /// </summary>
        public void A91()
        {
            // These flags are assigned before RunAlgor("NAGLOWEK0", 0), so they already hold these
            // values when it runs.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            raport_data = false;
            RunAlgor("NAGLOWEK0", 0);

            // Labels sit at x 160 and their values at x 161, on rows 14 and 19, so each value
            // lines up beside its label.
            Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 9, 0, 0, 0, 0, 160, 14, 0, 1);
            Draw("STR", "Sposób przeprowadzenia:", "Verdana", 9, 0, 0, 0, 0, 160, 19, 0, 1);
            // An empty value is replaced by a dotted line in the same position, so the field still
            // appears and can be filled in by hand.
            if (!IsEmpty(TGr[8]))
                Draw("STR", TGr[8], "Verdana", 9, 0, 0, 0, 0, 161, 14, 0, 0);
            else
                Draw("STR", "...............................", "Verdana", 9, 0, 0, 0, 0, 161, 14, 0, 0);
            if (!IsEmpty(TGr[9]))
                Draw("STR", TGr[9], "Verdana", 9, 0, 0, 0, 0, 161, 19, 0, 0);
            else
                Draw("STR", "...............................", "Verdana", 9, 0, 0, 0, 0, 161, 19, 0, 0);
            //--------------------------------------------------------------------
            LineMove(1, 1);
            // ------------------------------------------------------------
            opis = "RÓŻNICE INWENTARYZACYJNE ŚT NA DZIEŃ " + Dane[1];
            // Built from Dane[1], for example "RÓŻNICE INWENTARYZACYJNE ŚT NA DZIEŃ " followed by
            // the contents of Dane[1].
            DruP("p06", "", "", "", opis, "", "", "", "", "");

            // y counts how many of Dane[2], Dane[3], Dane[6] and Dane[4] were non-empty and
            // printed.
            y = 0;
            // CZY JEST NIEDOBOR
            if (!IsEmpty(Dane[2]))
            {
                DruP("p06", "", "", "", Dane[2], "", "", "", "", "", "");
                y += 1;
            }
            // CZY JEST NADWYŻKA
            if (!IsEmpty(Dane[3]))
            {
                DruP("p06", "", "", "", Dane[3], "", "", "", "", "");
                y += 1;
            }
            if (!IsEmpty(Dane[6]))
            {
                DruP("p06", "", "", "", Dane[6], "", "", "", "", "");
                y += 1;
            }
            // sprawdzanie czy były inne różnice
            if (!IsEmpty(Dane[4]))
            {
                DruP("p06", "", "", "", Dane[4], "", "", "", "", "");
                y += 1;
            }
            // Dane[5] is a fallback line. It prints only when y is still 0, for example when
            // Dane[2], Dane[3], Dane[6] and Dane[4] are all empty.
            if (!IsEmpty(Dane[5]) && y == 0)
            {
                DruP("p06", "", "", "", Dane[5], "", "", "", "", "");
            }

            //p01 - opisy i nazwy kolumn
            //p02 - druga czesc nazwy kolumn
            //p04 - główna część dokumentu - wyszczególnienie osób, które uczestniczyły w inwentaryzacji
            //p06 - to jest wyliczenie różnic

            //--------------------------    DRUKOWANIE SKŁADU KOMISJI INWENTARYZACYJNEJ
            DruP("p04", "", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej", "", "", "");
            // Przewodniczący
            DruP("p04", "", "Przewodniczący", TGr[3], "", TGr[7], "", "", "");
            // Członkowie
            DruP("p04", "", "Członkowie\t", TGr[4], "", "Inne osoby obecne przy spisie:", "", "", "");
            // Rows with only tabs in the label column continue the "Członkowie" list, pairing
            // TGr[5] and TGr[6] with TGr[10] and TGr[11].
            DruP("p04", "", "\t\t\t", TGr[5], "", TGr[10], "", "", "");
            DruP("p04", "", "\t\t\t", TGr[6], "", TGr[11], "", "", "    ");

            // Spis rozpoczęto i zakończono
            DruP("p04", "", "", "Spis rozpoczęto: " + TGr[1], "", "Spis zakończono: " + TGr[2], "", "", "");

            //--------------------------    DRUKOWANIE linijki czytelniej
            //Pusta wolna przestrzeń między wierszami;
            LineMove(1, 2);

            //---------------------------   DRUKOWANIE NAZWY KOLUMN
            DruP("p01", "Lp.", "Numer inw.", "Nazwa", "Dział", "Rodzaj", "KŚT", "Niedobory", "", "Nadwyżki", "");
            // A second header row that splits the "Niedobory" and "Nadwyżki" columns from p01 into
            // quantity and amount.
            DruP("p02", "", "", "", "", "", "", "ilość", "kwota", "ilość", "kwota");
        }
    }
}
