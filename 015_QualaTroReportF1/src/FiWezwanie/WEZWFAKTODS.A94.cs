/*
 * Sets the report flags and title, runs NAGLOWEK0, optionally prints the interest date, then
 * prints a two-row column heading.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS : QualaTro.Algor.ReportBase
    {
        public void A94()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie wezwań do zapłaty faktur";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            // The interest date line is drawn only when druk_ods is set; d_raportu wins, and dzien
            // is used when d_raportu is empty.
            if (druk_ods)
            {
                if (!IsEmpty(d_raportu))
                {
                    Draw("STR", "odsetki naliczone na dzień " + ToString(Format(d_raportu, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 0, 75, 36, 0);
                }
                else
                {
                    Draw("STR", "odsetki naliczone na dzień " + ToString(Format(dzien, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 0, 75, 36, 0);
                }
            }
            LineMove(1, 5);
            // p21 and p22 form one two-line heading, so each argument position matches the same
            // column in both rows.
            DruP("p21", "Lp.", "Numer  ", "Data   ", "Termin   ", "Opis", "Kwota  ", "Dni ", "Kwota  ");
            DruP("p22", "   ", "faktury", "faktury", "płatności", "    ", "faktury", "zwł.", "odsetek");

        }
    }
}
