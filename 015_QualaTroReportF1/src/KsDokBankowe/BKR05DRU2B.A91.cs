/*
 * Builds the heading of a bank statement report by setting the page and selection flags, composing
 * the title and period line from Rap values, running NAGLOWEK0, and printing an opening line and
 * two column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU2B : ReportBase
    {
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;

            this.raport_nazwa = "WYCIĄG BANKOWY " + this.Rap[1] + " NR:" + Rap[0] + " >>" + Rap[6] + "<<";
            this.raport_selekcja = true;

            this.raport_nazwa_rm1 = "za okres od " + this.Rap[2] + " do " + this.Rap[3];
            this.raport_nazwa_rm2 = "";

            this.RunAlgor("NAGLOWEK0", 0);

            // The last four slots take tr in the order 2, 3, 0, 1.
            DruP("p07", this.pocz_rap, "", "", "", "", "", "", "", "", "", "", tr[2], tr[3], tr[0], tr[1]);

            DruP(new[] { "p01", "Poz", "Data", "Dowód", "", " Nr dokumentu", "Kto-nazwa,nazwisko", "Opis", "", "T", "Kurs", "Data", "Przychód $$", "Rozchód $$", "Przychód", "Rozchód" });
            // Only slot 11 is filled, so it sits under "Data" in the row above and the two rows
            // read as "Data kursu".
            DruP(new[] { "p02", "", "", "", "", "", "", "", "", "", "", "kursu", "", "", "", "" });
        }
    }

}
