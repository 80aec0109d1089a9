/*
 * Sets the report's flags and names, runs the NAGLOWEK0 step, emits the column-header rows, and
 * adds one more row only when konto_str is non-empty.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsZlAnalityka2
{
    public partial class ANALKONTZL2 : ReportBase
    {

        public void A91() // analityka kont-zapisy z liter
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Analityka kont";
            raport_nazwa_rm1 = nazwa_rm1;
            raport_nazwa_rm2 = nazwa_rm2;
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0", 0);
            // naglowek kolumn
            DruP("p05", beg_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_k, ma_k);
            // Overwritten only after p05 has been given its previous value, so any later read of
            // beg_rap gets this text instead.
            beg_rap = (dynamic)"z przeniesienia"; 
            DruP("p21", "Konto", "", "", "", "", "", "Nazwa konta", "", "", "", "", "", "", "", "O", "Kwota", "zł");
            DruP("p22", "", "Data Tp", "Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K", "S", "Os.", "", "Wn", "Ma");

            // An empty konto_str skips the e02 row entirely.
            if (konto_str != "")
                DruY("e02", konto_str, "", "", "...", "", nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
        }
    }
}
