/*
 * Draws a page header from TFirma and Kont values at fixed positions, then calls RunAlgor(raport,
 * 92). When NumerStrony() returns 1, it also inserts a block read from SALDO.RTF with placeholders
 * filled in before printing the two-row column header. Otherwise only the same LineMove and column
 * header follow. The path set first is used only by the first-page branch.
 */
namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR06DRU : QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            sciezka = TPath[0] + "SALDO.RTF";
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 10, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 10, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 10, 13, 0);
            Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana", 10, 0, 0, 0, 0, 10, 17, 0);
            Draw("STR", TFirma[5], "Verdana", 10, 0, 0, 0, 0, 10, 21, 0);
            Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);
            Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 200, 9, 0, 1);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 12, 0, 0, 0, 0, 167, 12, 0);
            Draw("ORG", "Oryginał|Kopia", "Verdana", 10, 1, 0, 0, 255, 170, 20, 0);
            Draw("STR", Kont[0], "Verdana", 13, 0, 0, 0, 0, 106, 30, 0);
            Draw("STR", Kont[1], "Verdana", 13, 0, 0, 0, 0, 106, 34, 0);
            // When Kont[1] is empty, h = 4 moves the next two lines up, so y 38 becomes 34 and
            // fills the empty row.
            if (IsEmpty(Kont[1]))
            {
                h = 4;
            }
            else
            {
                h = 0;
            }
            
            Draw("STR", Kont[3] + " " + Kont[4], "Verdana", 13, 0, 0, 0, 0, 106, 38 - h, 0);            
            Draw("STR", Kont[5], "Verdana", 13, 0, 0, 0, 0, 106, 42 - h, 0);
            Draw("STR", "Nr klienta", "Verdana", 11, 0, 0, 0, 128, 20, 30, 0);
            Draw("STR", Kont[6], "Verdana", 11, 0, 0, 0, 128, 44, 30, 0);
            Draw("STR", "Potwierdzenie salda", "Verdana", 13, 0, 0, 0, 128, 80, 60, 0);
            Draw("STR", Kont[7], "Verdana", 13, 0, 0, 0, 128, 125, 60, 0);
            RunAlgor(raport, 92);
            n = NumerStrony();
            if (n == 1)
            {
                LineMove(1, 60);
                // Only the RTF section between the two markers built from Kont[9] is streamed from
                // the file.
                RtfToSpoolStream(sciezka, "RTF1", "##SALDO1" + ToString(Kont[9]), "##SALDO2" + ToString(Kont[9]));
                // Placeholders pair by position with the values in RTF1_WART, so <<data>> gets
                // Kont[10].
                Param("RTF1_POLA", "<<data>>", "<<telefon>>");
                Param("RTF1_WART", Kont[10], "000 555 01 00 w. 100");
                // The RTF stream and both parameter lists are referenced by name, so they must be
                // defined before this call.
                Draw("RTF", 10, 0, 180, 0, "RTF1", "RTF1_POLA", "RTF1_WART");
                DruP("p01", "", "Numer", "Data", "Termin   ", "Opis", "Kwota", "Kwota");
                DruP("p02", "", "faktury", "faktury", "płatności", "", "należności", "zobowiązań");

            }
            else
            {
                LineMove(1, 60);
                DruP("p01", "", "Numer", "Data", "Termin   ", "Opis", "Kwota", "Kwota");
                DruP("p02", "", "faktury", "faktury", "płatności", " ", "należności", "zobowiązań");

            }
        }
    }
}
