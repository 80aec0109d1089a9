namespace QualaTro.Algor.Koszty.Kosztyopg
{
    public partial class WYNF1OPG: ReportBase
    {
        /// <summary>
        /// Prints the page header. Company lines are placed at 4-unit steps, and the title depends
        /// on arodz.
        /// </summary>
        public void A91()
        {

            Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);

            Draw("STR", TFirma[4] + "      " + raportIdent, "Verdana", 8, 0, 55, 55, 55, 80, 5, 0);
            // Jezeli drukujesz narastajaco do pokaz wynik finansowy za okres od poczatku roku a nie danego miesiaca
            if (arodz == "N")
            {
                // The checks on arodz are independent. A value other than "N" or "M" prints no
                // title line, while the month line below still prints.
                Draw("STR", "Wynik finansowy - narastająco", "Verdana", 11, 1, 0, 0, 0, 75, 15, 0);
            }
            // Jezeli drukujesz miesiecznie to pokaz wynik finansowy za dany miesiac.
            if (arodz == "M")
            {
                Draw("STR", "Wynik finansowy - miesięcznie", "Verdana", 11, 1, 0, 0, 0, 75, 15, 0);
            }
              Draw("STR",  "m-c "+ MiesiacRok(ToInt(mcKala), ToInt(rokKala)) , "Verdana", 11, 0, 0, 0, 0, 85, 20, 0);
            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 140, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 170, 9, 0);

            // Wydrukuj numery stron w prawym górnym rogu.
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 12, 0);

            // Moves down three lines before the headings so they do not overlap the header text.
            LineMove(3, "p01");

            // Umiesc naglowki wydruku tabeli w 2 wierszach
            DruP("p01", "Treść", "Sprzedaż", "Koszt własny", "Obroty", "Wynik", "Poziom");
            // The second heading row only continues the "Obroty" and "Poziom" captions. The empty
            // entries keep the columns aligned with p01.
            DruP("p02", "", "", "", "wewnętrzne", "", "kosztów");
          
        }
    }
}
