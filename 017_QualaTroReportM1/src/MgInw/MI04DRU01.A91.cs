/*
 * Builds the page heading for an inventory-differences report: it sets the report flags and title
 * texts from the TGr values, runs the NAGLOWEK1 header algorithm, and then draws the heading
 * fields. It ends with the two header rows of the item table. All the data comes from TGr slots,
 * so filling TGr must happen first.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
    public partial class MI04DRU01 : ReportBase
    {
        public void A91()
        {
            // Every raport_ field is set before NAGLOWEK1 runs below.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "RÓŻNICE INWENTARYZACYJNE  NA DZIEŃ " + TGr[1];

            raport_selekcja = true;
            raport_nazwa_rm1 = "MAGAZYN: " + TGr[4] + " - " + TGr[5];
            raport_nazwa_rm2 = "";
            raport_data = false;

            RunAlgor("NAGLOWEK1", 0);
            // The labels and values share vertical values 14 and 19 and differ in 250/251 and the
            // last argument, so each label is paired with its value.
            Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 8, 0, 0, 0, 0, 250, 14, 0, 1);
            Draw("STR", "Sposób przeprowadzenia:", "Verdana", 8, 0, 0, 0, 0, 250, 19, 0, 1);
            // An empty TGr[11] gets a dotted placeholder in the same place instead.
            if (!IsEmpty(TGr[11]))
            {
                Draw("STR", TGr[11], "Verdana", 8, 0, 0, 0, 0, 251, 14, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 251, 14, 0, 0);
            }

            if (!IsEmpty(TGr[12]))
            {
                Draw("STR", TGr[12], "Verdana", 8, 0, 0, 0, 0, 251, 19, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 251, 19, 0, 0);
            }

            LineMove(1, 2);
            DruP("s01", "", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            // Each s01 row puts a left column (role, TGr[6] to TGr[9]) beside a right column
            // (TGr[10], TGr[13], TGr[14]).
            DruP("s01", "", "Przewodniczący:", TGr[6], "", "", TGr[10], "");
            DruP("s01", "", "Członkowie:", TGr[7], "", "", "Inne osoby obecne przy spisie:", "");
            DruP("s01", "", " ", TGr[8], "", "", TGr[13], "");
            DruP("s01", "", "    ", TGr[9], "", "", TGr[14], "");

            DruP("s01", "", "Spis rozpoczęto dnia: " + TGr[2], "", "Spis zakończono dnia: " + TGr[3], "");

            LineMove(1, 2);
            // The p01 and p02 rows stack into two-line column titles, such as "Ilość ze spisu" and
            // "Ilość z kartotek".
            DruP("p01", "Lp.", "Indeks", "Nazwa", "J.m.", "Cena", "Ilość", "Ilość z", "Nadwyżki", "Niedobory");
            DruP("p02", " ", " ", " ", "   ", "     ", "ze spisu", "kartotek", "", "");
        }
    }


}
