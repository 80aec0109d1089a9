/*
 * Builds the "STATGODZ" worked-hours statistics report. A00 resets counters, runs algorithms 90
 * and 91 with selekcja switched on around the second run, registers header 91 and footer 92, and
 * sorts source "t". A91 sets the report's page, name and month-year range flags, then prints two
 * rows of column captions. A92 prints a row holding nag.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrCzaspracy
{   //1 statystyka zdarzeń czasu pracy 
    public partial class STATGODZ : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Statystyka przepracowanych godzin";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            RunAlgor("NAGLOWEK1",0);
            // Rows p01 and p02 split each caption over two lines, padded to matching widths.
            DruP("p01", "Lp.", "nr   ", "Nazwisko i imię", "Kat.", "Dział", "Nominalny ", "Godziny przepracowane",
                "           ", "          ", "           ", "     ");
            DruP("p02", "   ", "ewid.", "               ", "    ", "     ", "czas pracy", " robocze              ", "nadliczbowe", 
                "dopłaty 50", "dopłaty 100", "nocne");
        }
        public void A92()
        {
            LineMove(1, 2);
            DruP("p08", nag, "", "", "", "", "", "", "", "", "", "");
        }

        public void A00() // przygotowanie ogólne
        {
            // Empty values default to false.
            analit = IsEmpty(analit) ? false : analit;
            nieob = IsEmpty(nieob) ? false : nieob;
            lp = 0;
            mcx = false;
            raport = "STATGODZ";
            RunAlgor(raport, 90); // nagłówki
            selekcja = true;
            RunAlgor(raport, 91); // wiersze
            // Selekcja stays true only during the algorithm 91 run.
            selekcja = false;
            // Numbers 91 and 92 match methods A91 and A92 here.
            Header(raport, 91);
            Footer(raport, 92);
            TOrder = Tabl(0);
            TKumul = Tabl(10, 6, 0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
