/*
 * Lays out the header of the equipment inventory-differences report. It sets the report flags and
 * titles, then runs the shared NAGLOWEK1 algorithm. Next it draws the inventory details, the
 * committee block and the two-row column header from TGr values, advancing lines between blocks.
 * TGr[9] may be overwritten along the way.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpInw
{
    public partial class WPROZNICE : QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "RÓŻNICE INWENTARYZACYJNE WYPOSAŻENIE";
            raport_nazwa_rm1 = "DATA INWENTARYZACJI: " + TGr[0];
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            raport_data = false;
            RunAlgor("NAGLOWEK1", 0);
            Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 9, 0, 0, 0, 0, 250, -6 + 20, 0, 1);
            Draw("STR", "Sposób przeprowadzenia:", "Verdana", 9, 0, 0, 0, 0, 250, -1 + 20, 0, 1);
            // An empty TGr[14] or TGr[15] gets a dotted placeholder at the same spot, so the label
            // never stands alone.
            if (!IsEmpty(TGr[14]))
            {
                Draw("STR", TGr[14], "Verdana", 9, 0, 0, 0, 0, 251 ,-6 + 20, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 9, 0, 0, 0, 0, 251,-6 + 20, 0, 0);
            }
            if (!IsEmpty(TGr[15]))
            {
                Draw("STR", TGr[15], "Verdana", 9, 0, 0, 0, 0, 251,-1 + 20, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 9, 0, 0, 0, 0, 251,-1 + 20, 0, 0);
            }
            // With y = 5, the register, responsible person and usage place lines fall at 30, 34
            // and 38.
            y = 5;
            Draw("STR", "Rejestr: " + TGr[3] + " - " + TGr[4], "Verdana", 10, 0, 0, 0, 0, 104, 25 + y, 0);
            Draw("STR", "Osoba odpowiedzialna: " + TGr[10] + " - " + TGr[11], "Verdana", 10, 0, 0, 0, 0, 104, 29 + y, 0);
            DrawY("STR", "Miejsce użytkowania: " + TGr[12] + " - " + TGr[13], "Verdana", 10, 0, 0, 0, 0, 104, 33 + y, 0, 0, 0, 230);
            // yDraw, read after DrawY, drives the line advance and also offsets the optional
            // count-field line to 33 + y + yDraw.
            LineMove(1, ToInt(yDraw));
            if (!IsEmpty(TGr[19]))
            {
                DrawY("STR", "Pole spisowe: " + TGr[19], "Verdana", 10, 0, 0, 0, 0, 104, 33 + y + ToInt(yDraw), 0, 0, 0, 230);
                LineMove(1, ToInt(yDraw));
            }
            LineMove(2,5);

            // Only idfirm "PEC" gets the shorter committee heading.
            if (idfirm!="PEC") DruP("s01","","Skład komisji inwentaryzacyjnej/ zespołu spisowego","","","","Imię i nazwisko osoby materialnie odpowiedzialnej:");
            else DruP("s01","","Skład Zespołu Spisowego","","","","Imię i nazwisko osoby materialnie odpowiedzialnej:");
            // When TGr[9] is empty, it falls back to the responsible person's name in TGr[11],
            // which also appears in the header. The change stays in TGr for later use.
            if (IsEmpty(TGr[9]) && !IsEmpty(TGr[11]))
            {
                TGr[9] = TGr[11];
            }
            DruP("s01","", "Przewodniczący:", TGr[5], "", "", TGr[9], "");
            DruP("s01","", "Członkowie:", TGr[6], "", "", "Inne osoby obecne przy spisie: ", "");
            DruP("s01", "", " ", TGr[7], "", "", TGr[16], "");
            DruP("s01", "", "    ", TGr[8], "", "", TGr[17], "");
            DruP("s01", "", "Spis rozpoczęto dnia: " + TGr[1], "", "Spis zakończono dnia: " + TGr[2], "");

            LineMove(1, 2);
            // The p02 row continues the p01 labels, completing the two quantity column headings.
            DruP("p01", "Lp.", "Miejsce", "Numer inw.", "Nazwa", "J.m.", "Cena", "Ilość", "Ilość z", "Nadwyżki", "Niedobory");
            DruP("p02", " ", "       ", "      ", "     ", "   ", "     ", "ze spisu", "kartotek", "        ", "         ");
        }
    }
}
