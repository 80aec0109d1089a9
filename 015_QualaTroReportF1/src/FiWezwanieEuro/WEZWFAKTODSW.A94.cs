/*
 * Sets up the page header for an invoice payment-demand listing: it sets the report flags and
 * title, runs NAGLOWEK1, prints the interest date when druk_ods is set, and ends with a two-row
 * column header.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class WEZWFAKTODSW : ReportBase
    {
        public void A94()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie wezwań do zapłaty faktur";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1", 0);
            // The interest date uses d_raportu when it is not empty and otherwise falls back to
            // dzien, both formatted dd.MM.yyyy.
            if (druk_ods)
            {
                //Daty
                if (!IsEmpty(d_raportu)) Draw("STR", "odsetki naliczone na dzień " + ToString(Format(d_raportu, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 0, 75, 36, 0);
                else
                {
                    Draw("STR", "odsetki naliczone na dzień " + ToString(Format(dzien, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 0, 75, 36, 0);
                }
            }
            LineMove(1, 5);
            // After the leading p21 or p22, each array has fourteen entries, and entries at the
            // same position in the two calls stack into one column heading.
            DruP(new string[] { "p21", "Lp.", "Numer  ", "Data   ", "Termin   ", "Opis", "Dni ", "Kwota zł", "Kwota zł", "Kwota $", "Kwota $", "Sym.", "Data ", "T", "Kurs" });
            DruP(new string[] { "p22", "   ", "faktury", "faktury", "płatności", "    ", "zwł.", "faktury ", "odsetek ", "faktury", "odsetek", "wal.", "kursu", " ", "wal." });
        }
    }
}
