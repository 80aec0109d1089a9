/*
 * Produces a fuel-consumption summary over two month-year ranges. A91 sets the header fields and
 * prints two column-title lines. A00 sets the sort order, runs the report setup, zeroes the
 * totals, walks the sorted data with SqlSorti, then prints the totals as two p02 lines.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
   {
    /// <summary>
    /// Raport SITPALIWO2
    /// </summary>
    public partial class SITPALIWO2 : ReportBase
       {
        #region Zmienne raportowe
        object s_pal1b, s_pal2b;
        object s_prz1b, s_prz2, s_prz2b;
        object s_ndod1, s_ndod2;
        object s_nzuz2;
        #endregion

        #region Naglowek raportu
        public void A91()
           {
            //wylicz
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie zużycia paliwa";
            raport_selekcja = true;
            // The two range labels come from the mcKala/rokKala and mcKalb/rokKalb month and year
            // pairs.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            RunAlgor("NAGLOWEK1");
            DruP("p21", "Gr", "Nr", "Dz", "Nr boczny - marka", "Nazwisko imię", "Godz. ", "Km ", "Norma", "Norma", "Rodz.","Paliwo_1","Przepał_1", "Rodz", "Paliwo_2", "Przepał_2");
            DruP("p22", "  ", "  ", "", "                   ", "             ", "efekt.", "   ", "zużycia", "dodat.", "pal1", " [ l ]  ", " [ l ]", "pal2", " [ l ]  "," [ l ]");
           }
        #endregion

        #region Wykonanie raportu
        public void A00()
           {
            order = Coalesce(order, "1");
            selekcja = true;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // The totals are zeroed before SqlSorti so that values left from an earlier run do not
            // carry into the printed sums.
            s_pal1 = s_pal2 = s_prz1 = s_prz2 = 0m;
            s_pal1b = s_pal2b = s_prz1b = s_prz2b = 0m;
            s_godz1 = s_godz2 = s_km1 = s_km2 = s_nzuz1 = s_nzuz2 = s_ndod1 = s_ndod2 = 0m;
            SqlSorti("t", TOrder, TKumul);
            LineMove(2, 2);
            // The totals span two lines. This one holds hours, norm usage and both fuel amounts,
            // and the next holds km, extra norm and both overconsumption values.
            DruP("p02", "", "", "", "", "", s_godz2, "", s_nzuz2, "", "", s_pal2, "", "", s_pal2b, "");

            DruP("p02", "", "", "", "", "", "", s_km2, "", s_ndod2, "", "", s_prz2, "", "", s_prz2b);
            
           }
        #endregion
       }
   }
