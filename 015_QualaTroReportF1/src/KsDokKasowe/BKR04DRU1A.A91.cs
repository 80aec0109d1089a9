/*
 * Sets the report's page and selection flags, runs the NAGLOWEK0 step, then draws a centred
 * cash-report title and period built from Rap, and prints the opening line and two column-header
 * rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU1A : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            opis = "RAPORT KASOWY " + Rap[1] + " NR:" + Rap[0];
            // Centres the text across a width of 210: a text length of 90 gives x = (210 - 90) / 2
            // = 60.
            x = (210 - ToInt(LengthText(opis, "Arial", 11, 1)))/2.0 ;
            Draw("STR", opis, "Arial", 11, 1, 0, 0, 0, x, 25, 0);
            opis = "za okres od " + Rap[2]+" do "+Rap[3];
            x = (210 - ToInt(LengthText(opis, "Arial", 11, 1)))/2.0;
            Draw("STR", opis, "Arial", 11, 1, 0, 0, 0, x, 30, 0);
            DruP("p07", pocz_rap, "", "", "", "","","","",tr[0],tr[1]);
            DruP("p01", "Poz", "Data", "Dowód", "", " Nr dokumentu", "Kto-nazwa, nazwisko", "Opis", "Op.", "Przychód", "Rozchód");
            // Second header row under the same columns, for the posting number and the Wn/Ma
            // accounts and amounts.
            DruP("p02", "", "", "Lp dekr", "", "", "Konto Wn", "Konto ma", "", "Wn", "Ma");
        }
    }
}
