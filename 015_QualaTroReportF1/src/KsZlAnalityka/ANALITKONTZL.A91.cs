/*
 * Sets the report flags and names, runs NAGLOWEK0, then passes the p05, p21 and p22 lines to DruP
 * and, when konto_str is set, an e02 line to DruY.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka
{
    public partial class ANALITKONTZL : ReportBase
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
            // This call uses beg_rap as it stands; the assignment below makes the next A91 call
            // pass "z przeniesienia" unless beg_rap changes in between.
            DruP("p05", beg_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+B", wn_k, ma_k);
            beg_rap = "z przeniesienia";
            DruP("p21", "Konto", "", "", "", "", "", "Nazwa konta", "", "", "", "", "", "", "", "O", "Kwota", "zł");
            DruP("p22", "", "Data Tp", "Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K", "S", "Os.", "", "Wn", "Ma");
            // With an empty konto_str, no e02 line is passed.
            if (konto_str != "") DruY("e02", konto_str, "", "", "...", "", nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
        }
    }
}
