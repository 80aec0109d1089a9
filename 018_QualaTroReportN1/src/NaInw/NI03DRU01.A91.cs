/*
 * Lays out the heading of an inventory sheet report: A91 draws company lines from TFirma and sheet
 * details from TGr through Draw, then prints the commission and dates block and a two-row column
 * heading through DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaInw
{
    public partial class NI03DRU01 : ReportBase
    {
        public void A91()
        {
            // Across these five calls only the tenth argument changes, stepping by 4 from 5 to 21,
            // and TFirma[3] and TFirma[4] are joined onto one line.
            Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 10, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 10, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 10, 13, 0);
            Draw("STR", TFirma[3] + " " + TFirma[4], "Arial", 10, 0, 0, 0, 0, 10, 17, 0);
            Draw("STR", TFirma[5], "Arial", 10, 0, 0, 0, 0, 10, 21, 0);
            // This is the only call here with a twelfth argument, 1.
            Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);
            Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 187, 9, 0);
            // The fifth argument is 1 on this line only, where the other calls pass 0.
            Draw("STR", "ARKUSZ SPISU NARZĘDZIOWNI NR " + ToString(TGr[3]) + " NA DZIEŃ " + TGr[2], "Verdana", 10, 1, 0, 0, 0, 50, 15, 0);
            Draw("STR", "REJESTR: " + TGr[3] + " - " + TGr[4], "Verdana", 10, 0, 0, 0, 0, 50, 20, 0);
            Draw("STR", "OSOBA: " + TGr[5] + " - " + TGr[6], "Verdana", 10, 0, 0, 0, 0, 50, 25, 0);
            Draw("STR", "MIEJSCE: " + TGr[7] + " - " + TGr[8], "Verdana", 10, 0, 0, 0, 0, 50, 30, 0);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175, 12, 0);

            LineMove(1, 25);
            DruP("s01", "", "Skład komisji inwentaryzacyjnej", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            // TGr[9] to TGr[12] fill the commission column row by row, while TGr[13], TGr[15] and
            // TGr[16] go to the right-hand column beside their labels.
            DruP("s01", "", "Przewodniczący:", TGr[9], "", TGr[13]);
            DruP("s01", "", "Członkowie:", TGr[10], "Spis rozpoczęto dnia", TGr[15]);
            DruP("s01", "", " ", TGr[11], "Spis zakończono dnia", TGr[16]);
            DruP("s01", "", "    ", TGr[12], "");

            LineMove(1, 2);
            // p22 continues p21 as a second heading row, so "kreskowy" sits under "Kod" and its
            // other cells are blank strings.
            DruP("p21", "Lp.", "Indeks", "Kod     ", "Nazwa", "J.m.", "Cena", "Ilość", "Wartość");
            DruP("p22", "   ", "      ", "kreskowy", "     ", "    ", "    ", "     ", "       ");
        }
    }
}
