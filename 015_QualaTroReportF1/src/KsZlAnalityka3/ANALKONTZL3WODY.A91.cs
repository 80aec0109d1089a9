/*
 * Prints a report header block: sets the report flags and names, runs the NAGLOWEK0 algorithm,
 * then prints a carried-totals row and two column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3WODY : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Analityka kont";
            raport_nazwa_rm1 = nazwa_rm1;
            raport_nazwa_rm2 = nazwa_rm2;
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            // Prints row p05 with the label in beg_rap and the totals wn_k and ma_k.
            DruP("p05", beg_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_k, ma_k);
            // Later calls label row p05 "z przeniesienia" instead of the first value.
            beg_rap = "z przeniesienia";
            DruP(new string[] { "p21", "Konto", "", "", "", "", "", "Nazwa konta", "", "", "", "", "", "", "", "O", "Kwota", "zł" });
            DruP(new string[] { "p22", "", "Data    Tp", "_  Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K", "S", "Os.", "", "Wn", "Ma" });

            // Repeats the current account's e02 line only when konto_str is non-empty, through
            // DruP when dru is set and DruY otherwise.
            if (konto_str != "")
                if (dru)
                    DruP("e02", konto_str, "", "", "...", "", nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
                else
                    DruY("e02", konto_str, "", "", "...", "", nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
        }
    }
}
