/*
 * Prints the page header and page footer of the journal report. A91 sets the report flags and
 * title, runs the header algorithm, prints a carried-over totals row from wn_k/ma_k and then the
 * column headings. A92 prints the page sums and adds them into those running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Dziennik dowodów";
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            DruP("p31", "", "", "", "", beg_rap, "", "", "", "", "", "", "", "", "", wn_k, ma_k);
            // Only the first header shows the incoming beg_rap label; every later header labels
            // the carried-over row with this text.
            beg_rap = "z przeniesienia";
            DruP("p21", "Lp", "Data", "Rap", "Nr", "", "", "Poz", "Nr dowodu", "# Opis", "Data", "S", "K", "Os.", "", 
                    "_____________Kwota", "");
            DruP("p22", "", "dziennika   ", "", "", "Sd", "Nr", "Lp ", "", "", "Konto", "", "", "", "O", "Wn", "Ma");
            
        }

        public void A92()
        {
            DruP("p31", "", "", "", "", "razem strona", "", "", "", "", "", "", "", "", "", wn_b, ma_b);
            // Each page sum moves into the running total and is then zeroed, so the next page
            // starts at zero: wn_k 100 plus wn_b 40 gives wn_k 140 and wn_b 0.
            wn_k += wn_b;
            wn_b = 0m;
            ma_k += ma_b;
            ma_b = 0m;
            DruP("p32", "", "", "", "", kon_rap, "", "", "", "", "", "", "", "", "", wn_k, ma_k);
        }
        
    }
}
