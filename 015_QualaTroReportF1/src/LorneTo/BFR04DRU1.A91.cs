/*
 * Lays out one page of the "Nota odsetkowa" print: seller lines from TFirma and client lines from
 * Kont are drawn at fixed positions, followed by the client number and the note title with
 * Kont[7]. RunAlgor is then called with code 92. After that, the page number from NumerStrony
 * picks the body. Only page 1 draws an RTF block cut from the NOTAODSETKOWA.RTF template, and both
 * branches print the same two-row column header.
 */
using KK = QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU1 : KK.ReportBase
    {
        public void A91()
        {
            // Path of the RTF template, built from TPath[0]; only the page-1 branch reads it.
            sciezka = TPath[0] + "NOTAODSETKOWA.RTF";


            //Нагловок (он же Строка 1)
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 05 * 2, 05 + 0, 0);

            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 05 * 2, 05 + 4, 0);

            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 05 * 2, 05 + 8, 0);

            Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana", 10, 0, 0, 0, 0, 05 * 2, 05 + 12, 0);

            Draw("STR", TFirma[5], "Verdana", 10, 0, 0, 0, 0, 05 * 2, 05 + 16, 0);

            Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);

            Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 200, 9, 0, 1);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 12, 0, 0, 0, 0, 167, 12, 0);

            Draw("ORG", "Oryginał|Kopia", "Verdana", 10, 1, 0, 0, 255, 170, 20, 0);

            Draw("STR", Kont[0], "Arial", 13, 0, 0, 0, 0, 106, 30, 0);

            Draw("STR", Kont[1], "Arial", 13, 0, 0, 0, 0, 106, 34, 0);

            // When Kont[1] is empty, h = 4 pulls the next two lines up one 4-unit step. The
            // Kont[3]/Kont[4] line moves from 38 to 34, taking the empty line's slot, and Kont[5]
            // moves from 42 to 38.
            if (IsEmpty(Kont[1]))
            {
                h = 4;
            }
            else { h = 0; }

            Draw("STR", Kont[3] + " " + Kont[4], "Arial", 13, 0, 0, 0, 0, 106, 38 - h, 0);

            Draw("STR", Kont[5], "Arial", 13, 0, 0, 0, 0, 106, 42 - h, 0);

            //Nr klienta
            Draw("STR", "Nr klienta", "Verdana", 11, 0, 0, 0, 128, 05 * 4, 20 + 10, 0);

            //Значения
            Draw("STR", Kont[6], "Verdana", 11, 0, 0, 0, 128, 05 * 8, 20 + 10, 0);

            //Nota odsetkowa
            Draw("STR", "Nota odsetkowa", "Verdana", 14, 0, 0, 0, 128, 05 * 16, 20 + 40, 0);

            Draw("STR", Kont[7], "Verdana", 14, 0, 0, 0, 128, 122, 60, 0);

            RunAlgor(raport, 92);

            n = NumerStrony();

            if (n == 1)
            { LineMove(1, 60);
                // The text between two markers, each suffixed with Kont[9], is taken from the
                // template and stored as RTF1, the name the next Draw uses.
                RtfToSpoolStream(sciezka, "RTF1", "##NOTAODSETKOWA1" + ToString(Kont[9]), "##NOTAODSETKOWA2" + ToString(Kont[9]));
                Draw("RTF", 10, 0, 180, 0, "RTF1", " ", " ", 0, 0);
                // Rows p01 and p02 hold the first and second words of each column title.
                DruP(new string[] { "p01", "", "Numer", "Data", "Termin", "Data", "Kwota", "Dni", "Kwota" });
                DruP(new string[] { "p02", "", "faktury", "faktury", "płatności", "zapłaty", "zapłaty", "zwł", "odsetek" });
            }
            else
            {
                // Later pages skip the RTF block and go straight to the same column header.
                LineMove(1, 60);
                DruP(new string[] { "p01", "", "Numer", "Data", "Termin", "Data", "Kwota", "Dni", "Kwota" });
                DruP(new string[] { "p02", "", "faktury", "faktury", "płatności", "zapłaty", "zapłaty", "zwł", "odsetek" });
            }
        }
    }
}
