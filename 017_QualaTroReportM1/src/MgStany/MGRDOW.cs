/*
 * Builds a stock report broken down by warehouse and document type. A89 copies the a and b year
 * and month values into the fields that A90 and A91 read, so it runs first. A90 wraps the query
 * text in s1 in a grouping select and opens it. A91 sets the report flags and prints the title and
 * header rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGRDOW : ReportBase
    {
        private dynamic t2_bo;
        private dynamic t3_bo;

        public void A89()
        {
            arok_kal = rokKala;
            amc_kal = mcKala;
            brok_kal = rokKalb;
            bmc_kal = mcKalb;
            arok = roka;
            amc = mca;
            brok = rokb;
            bmc = mcb;
        }

        public void A90()
        {
            RunAlgor("MYSTANY", 94);
            // Each row nets the p_ and r_ columns ending in _p into one figure (10 less 4 gives
            // p_ilosc 6), while the _d columns are summed separately.
            s2 = "\r\n            \t\tselect\r\n            \t\t\t\tmagazyn,\r\n                               typdo,\r\n                               text_one(velsavik_nazwa)          as velsavik_nazwa,\r\n                               sum(p_ilosc_p-r_ilosc_p)     as p_ilosc,\r\n                               sum(p_wartosc_p-r_wartosc_p) as p_wart0,\r\n                               sum(p_ilosc_d)               as p_ilosc_d,\r\n                               sum(p_wartosc_d)             as p_wart0_d,\r\n                               sum(r_ilosc_d)               as r_ilosc_d,\r\n                               sum(r_wartosc_d)             as r_wart0_d,\r\n            \t\t\t\ttext_one(mgnazwa)            as mgnazwa\r\n            \t\tfrom ( my_widok ) x\r\n                      GROUP BY magazyn, typdo\r\n                      ORDER BY magazyn, typdo\r\n                  ";
            // The inner query text must already be in s1, because it replaces the my_widok
            // placeholder.
            s1 = Replace(s2, ("my_widok"), s1);
            s1 = Replace(s1, ("stany_ujemne"), (" "));
            // The filter goes after WHERE and is joined by AND, so the inserted text must contain
            // WHERE.
            if (WarSelekt != (""))
            {
                s1 = Replace(s1, ("WHERE"), ("WHERE ") + WarSelekt + (" AND "));
            }

            SqlSetCommand(s1);
            SqlAddParameter(("a_rok"), arok);
            SqlAddParameter(("a_mc"), amc);
            SqlAddParameter(("b_rok"), brok);
            SqlAddParameter(("b_mc"), bmc);
            SqlAddParameter(("ksiegia"), ksiegia);
            SqlAddParameter(("ksiegib"), ksiegib);
            SqlOpenQuery(0, null);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = ("Stany magazynowe - rozdzielnik dowodów");
            raport_selekcja = true;
            // Period names come from the kal fields set in A89.
            raport_nazwa_rm1 = MiesiacRok(amc_kal, arok_kal);
            raport_nazwa_rm2 = MiesiacRok(bmc_kal, brok_kal);
            RunAlgor("NAGLOWEK0", 0);
            // The two rows form eight column headings: warehouse, document, document name, then
            // quantity and value for receipts and for issues.
            DruP(("p21"), ("Mg"), ("Dowód"), ("Nazwa dowodu"), ("Przychód"), ("Przychód"), ("Rozchód"), ("Rozchód"));
            DruP(("p22"), ("  "), ("     "), ("            "), ("ilość"), ("wartość"), ("ilość"), ("wartość"));
        }
    }
}
