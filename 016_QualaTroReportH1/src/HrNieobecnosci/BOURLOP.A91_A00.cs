/*
 * Builds an opening-balance report of leave for the year in rokKala. A91 sets the report flags and
 * title, runs the NAGLOWEK0 algorithm and prints two caption rows. A00 passes a caption for each
 * of the fifteen columns p00–p14 to ColumnHide, runs this report's algorithm and header with
 * selekcja switched on, resets t2–t4, sorts table "t" and ends with a legend of leave type codes.
 */
using QualaTro;
using QualaTro.Algor;
using QualaTro.Report.H1;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class BOURLOP : ReportBase
    {
        public void A91()
        {
            raport_strona = true; raport_move = true;
            raport_nazwa = "Bilans otwarcia urlopów na rok " + rokKala.ToString();
            raport_selekcja = true; raport_nazwa_rm1 = ""; raport_nazwa_rm2 = ""; RunAlgor("NAGLOWEK0", 0);
            // The first row names the three leave groups (outstanding, due and total). The second
            // row puts the units days, hours and minutes under each group, so the two rows must
            // stay aligned column for column.
            DruP(new[] { "p21", "Lp.",  "Numer  ", "Nazwisko i imię", "Etat", "Dział", "Rodz", "   ", "Urlop zaległy", "",    "   ", "Urlop należny", "",    "   ", "Urlop łącznie", "" });
            DruP(new[] { "p22", "   ", "       ", "               ", "    ", "     ", "url ", "dni", "godzin",      "minut  ", "dni", "godzin",     "minut  ", "dni", "godzin",     "minut  " });
        }
        public void A00()
        {
            ColumnHide("p00", "Lp", true); ColumnHide("p01", "Numer", true); ColumnHide("p02", "Nazwisko i imię", true); ColumnHide("p03", "Etat", true); ColumnHide("p04", "Dział", true); ColumnHide("p05", "Rodzaj urlopu", true); ColumnHide("p06", "Urlop zaległy - dni", true); ColumnHide("p07", "Urlop zaległy - godziny", true); ColumnHide("p08", "Urlop zaległy - minuty", true); ColumnHide("p09", "Urlop należny - dni", true); ColumnHide("p10", "Urlop należny - godziny", true); ColumnHide("p11", "Urlop należny - minuty", true); ColumnHide("p12", "Urlop łącznie - dni", true); ColumnHide("p13", "Urlop łącznie - godziny", true); ColumnHide("p14", "Urlop łącznie - minuty", true);
            // selekcja is true only while RunAlgor and Header run, and is cleared straight after
            // them.
            p = 0; fl_b = false; selekcja = true; RunAlgor(raportShort, 90); Header(raportShort, 91); selekcja = false;
            t2 = SqlZerujT(t2); t3 = SqlZerujT(t3); t4 = SqlZerujT(t4);
            TOrder = Tabl(0); TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);

            // The legend reuses row style p04. Its first row is blank as a spacer, and the codes
            // sit in the second column.
            DruP(new[] { "p04", " ", "", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", "Legenda", "", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", " ", "P - Podstawowy", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", " ", "101 - Urlop wypoczynkowy", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", " ", "108 - Urlop okolicznościowy", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", " ", "112 - Urlop na żądanie", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", " ", "114 - Ekwiwalent za urlop", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", " ", "F - Free", "", "", "", "", "", "", "", "", "", "", "", "" });
            DruP(new[] { "p04", " ", "105 - Urlop Fri", "", "", "", "", "", "", "", "", "", "", "", "" });
        }
    }
}
