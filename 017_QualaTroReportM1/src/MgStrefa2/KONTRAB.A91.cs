/*
 * Prints a report page header: company lines from TFirma, the title, the month and year from amc
 * and arok, and a page-number field at fixed positions. It then moves down and prints two rows of
 * column headings through DruP.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStrefa2
{
    public partial class KONTRAB : ReportBase
    {
        public void A91()
        {
            Draw("STR", this.TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 5,0);
            Draw("STR", this.TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 9,0);
            Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13,0);
            Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17,0);
            Draw("STR", "Kontrola abonamentów zwróconych na magazyn", "Verdana", 11, 1, 0, 0, 0, 50, 25,0);
            Draw("STR", this.MiesiacRok(this.amc,this.arok), "Verdana", 10, 0, 0, 0, 0, 90, 30,0);
            Draw("STR", this.TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 5,0);
            Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 10,0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175, 20,0);
            LineMove(1, 30);
            // DruSel runs only on the first header, because clearing selekcja stops later pages
            // from printing the selection again.
            if (selekcja) { DruSel(); selekcja = false; }
            DruP(new String[] { "p21", "Lp.", "Typ ", "Numer  ", "Magazyn",
                "Data", "Indeks", "Sztuk", "Numer     ",
                "Numer     ", "Numer      ", "Opis", "Jest"});
            // The second heading row has the same 13 entries as p21, so each word sits under its
            // partner by position, e.g. "seryjny od" under "Numer".
            DruP(new String[] { "p22", "   ", "dok.", "       ",
                "       ", "    ", "      ",
                "     ", "seryjny od", "seryjny do", "rejestracji",
                "    ", "    "});

        }

    }
}
