/*
 * Draws the header of a physical inventory count sheet: it sets the report flags, runs the
 * NAGLOWEK0 algorithm and places labels and TGr values at fixed coordinates. It then lays out the
 * committee rows, the start and end dates and the column headings through DruP.
 */
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
    public partial class MI03DRU01 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = @"";
            raport_nazwa_rm1 = @"";
            raport_selekcja = false;
            raport_data = false;
            RunAlgor("NAGLOWEK0", 0);
            Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 8, 0, 0, 0, 0, 160, 14, 0, 1);
            Draw("STR", "Sposób przeprowadzenia:", "Verdana", 8, 0, 0, 0, 0, 160, 19, 0, 1);
            if (!IsEmpty(TGr[11])) Draw("STR", TGr[11],"Verdana", 8, 0, 0, 0, 0, 161, 14, 0, 0); else Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 161, 14, 0, 0);
            if (!IsEmpty(TGr[12])) Draw("STR", TGr[12],"Verdana", 8, 0, 0, 0, 0, 161, 19, 0, 0); else Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 161, 19, 0, 0);
            // y shifts the three title lines: with y = 13 they land at 28, 33 and 38.
            y = 13;
            Draw("STR", "ARKUSZ SPISU Z NATURY NR " + ToString(TGr[0]), "Verdana", 10, 1, 0, 0, 0, 70, 15 + y, 0);
            Draw("STR", "DATA INWENTARYZACJI " + TGr[1], "Verdana", 10, 1, 0, 0, 0, 70, 20 + y, 0);
            Draw("STR", "MAGAZYN: " + TGr[4] + " - " + TGr[5], "Verdana", 10, 0, 0, 0, 0, 70, 25 + y, 0);
            LineMove(1, 10);

            DruP("s01", "", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            // TGr[6] to TGr[9] fill the committee column, and TGr[10], TGr[13] and TGr[14] fill
            // the second column.
            DruP("s01", "", "Przewodniczący:", TGr[6], TGr[10], "");
            DruP("s01", "", "Członkowie:", TGr[7], "Inne osoby obecne przy spisie:", "");
            DruP("s01", "", " ", TGr[8], TGr[13], "");
            DruP("s01", "", "    ", TGr[9], TGr[14], "");

            DruP("s01", "", "Spis rozpoczęto dnia: " + TGr[2], "", "Spis zakończono dnia: " + TGr[3], "");

            LineMove(1, 2);

            // The p01 row carries the seven column captions, and the p02 row below it carries only
            // blank cells.
            DruP("p01", "Lp.", "Indeks" , "Nazwa", "J.m.", "Ilość", "Cena", "Wartość");
            DruP("p02", " ", " ", " ", "   ", "      ", "", "");
        }
    }
}
