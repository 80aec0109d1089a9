#pragma warning disable 1591

namespace QualaTro.Report.F1.FiWezwanieEuro
{
    /// <summary>
    /// Klasa do obsługi raportu BFR05DRU0W: 'Zestawienie wezwań do zapłaty faktur'
    /// <para>Plik źródłowy: F1\Report\FiWezwanieEuro\BFR05DRU0W.cs</para>
    /// <para>Zrodlo: F1.raport</para>
    /// <para>Opis: 'Zestawienie wezwań do zapłaty faktur'</para>
    /// <para>Szczegoly:
    /// BFR05DRU0W - komunikaty dla grypy 05: komunikaty dla grypy 05
    /// </para>
    /// </summary>
    public partial class BFR05DRU0W : Algor.ReportBase
    {
        #region Algor A94
        /// <summary>
        /// Builds the report header: sets the title and flags, runs the NAGLOWEK0 block, optionally
        /// prints the interest date, then the two-row column heading.
        /// </summary>
        public void A94()
        {
            #region Polecenia do bloku komunikatów 'NAGLOWEK0'
            //---------------------------------------------------------- NAGLOWEK0 -----
            raport_strona = true; //czy na raporcie inicjowany jest nowy wydruk
            raport_move = true; //czy przesuwane o N linii
            raport_nazwa = "Zestawienie wezwań do zapłaty faktur"; //nazwa raportu, 0 lub spacje -> schowaj nazwę!
            raport_selekcja = true; //czy pokazywać kryteria wyboru czy nie
            raport_nazwa_rm1 = ""; //nazwa uzupelnienia tytulowego
            raport_nazwa_rm2 = ""; //nazwa uzupelnienia tytulowego2
            // The report fields above must be assigned before this call, since the NAGLOWEK0 block
            // is run right here.
            RunAlgor("NAGLOWEK0", 1); //dla wymuszenia wykonania metody ustawia ją jako tnf
            if (druk_ods)
            {
                // The interest date line prints only when druk_ods is set; d_raportu is used when
                // present, otherwise dzien.
                if (!IsEmpty(d_raportu))
                {
                    Draw("STR", "odsetki naliczone na dzień " + ToString(Format(d_raportu, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 0, 70, 36, 0);
                }
                else
                {
                    Draw("STR", "odsetki naliczone na dzień " + ToString(Format(dzien, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 0, 70, 36, 0);
                }
                
            }
            // Leaves 1,5 lines of space so the column heading stands apart from the title block.
            LineMove(1, 5); //ld // 1,5 - linii z przodu
            // The p21 and p22 rows form one two-line heading; each argument in p22 sits under the
            // argument in the same place in p21, so both calls must keep the same order and count.
            DruP("p21", "Lp.", "Numer  ", "Data   ", "Termin   ", "Opis", "Dni ", "Kwota zł", "Kwota zł", "Kwota $", "Kwota $", "Sym.", "Data ", "T", "Kurs"); //ps width.p21, width.P22, width.P23, width.P24, width.P25, width.P26, width.P27, width.P28, width.P29, width.P30, width.P31, width.P32, width.P33, width.P34
            DruP("p22", "   ", "faktury", "faktury", "płatności", "    ", "zwł.", "faktury ", "odsetek ", "faktury", "odsetek", "wal.", "kursu", " ", "wal."); //ps width.p21, width.P22, width.P23, width.P24, width.P25, width.P26, width.P27, width.P28, width.P29, width.P30, width.P31, width.P32, width.P33, width.P34
            
            #endregion Polecenia do bloku komunikatów 'NAGLOWEK0'
        }
        #endregion Algor A94
    }
}
