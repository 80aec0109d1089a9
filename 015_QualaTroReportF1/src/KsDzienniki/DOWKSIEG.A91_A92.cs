/*
 * Builds the opening and closing lines of a report page. A91 sets the report flags and title, runs
 * the NAGLOWEK0 algorithm, and prints the carried-over totals, an optional legend and the column
 * headings. A92 prints the page totals and folds them into the running totals. The two methods
 * share wn_b/ma_b as the current page sums and wn_k/ma_k as the cumulative sums, so A92 must run
 * before the next A91 for the carried amounts to include that page.
 */
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{ //0.All
    public partial class DOWKSIEG : ReportBase
    {
        public void A91()
        {
            raport_strona = true;       //def A.90
            raport_move = true;
            // Only wersja "2" uses the wersjad flag to choose between its two titles; any other
            // wersja gets the postings summary title.
            if (this.wersja == "2")
            {

                if (this.wersjad)
                {
                    raport_nazwa = "Dziennik dowodów  +Bufor";
                }
                else
                {
                    raport_nazwa = "Dziennik dowodów";
                }
            }
            else
            {
                raport_nazwa = "Zestawienie księgowań";
            }
            raport_nazwa_rm1 = this.MiesiacRok(this.mcKala, this.rokKala);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);   //#N1
            DruP("d31", "", "", "", "", beg_rap, "", "", "", wn_k, ma_k);
            // Set after the first d31 line, so every later call labels the carried totals with
            // this text instead of the initial beg_rap value.
            beg_rap = "z przeniesienia";
            if (this.selekcja)
            {
                DruP("d01", "K=kontrola kosztów : T,N;    S=status dowodu : 1 niezgodny, 2 pusty, 3 zgodny;    O = Strona księgowania : 1 Wn, 2 Ma, 3 Storno Wn, 4 Storno Ma ");
            }
            // Version "2" headings use a different layout for the ledger date, number and
            // month/year columns.
            if (this.wersja == "2")
            {
                DruP("p21", "Raport", "Nr", "Symbol", "Nr", "Nr dowodu", "Data", "Data oper.", "K", "Opis", "S", "--Data--", "Osoba", "____Dziennik");
                DruP("p22", " K/B", "", "dowodu", "", "", "dowodu", "gosp.", "", "", "", "--ksieg--", "", "Lp", "Data");
                DruP("p23", "    ", "", "", "", "", "Konto", "", "O", "Wn            Ma", "", "--", "", "Mc Rok", "księgowania");
            }
            else
            {
                DruP("p21", "Raport", "Nr", "Symbol", "Nr", "Nr dowodu", "Data", "Data oper.", "K", "Opis", "S", "Data", "Osoba", "Lp", "Data");
                DruP("p22", " K/B", "", "dowodu", "", "", "dowodu", "gosp.", "", "", "", "księgow.", "", "____dziennika", "");
                DruP("p23", "    ", "", "", "", "", "Konto", "", "O", "Wn     Ma", "", "Mc", "Rok", "", "");
            }
        } //#A9
        public void A92()
        {
            // Page totals are printed before they are added and cleared. For example, wn_k 100 and
            // wn_b 40 print 40 here, then 140 in d32, with wn_b back at 0.
            DruP("d31", "", "", "", "", "razem strona", "", "", "", wn_b, ma_b);
            wn_k += wn_b;
            wn_b = 0m;
            ma_k += ma_b;
            ma_b = 0m;
            DruP("d32", "", "", "", "", kon_rap, "", "", "", wn_k, ma_k);
        }
    }
}
