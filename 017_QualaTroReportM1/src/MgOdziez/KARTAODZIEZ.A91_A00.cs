/*
 * Prepares a printed work-clothing card report in two steps. A91 sets the report flags and title,
 * runs NAGLOWEK0 and prints a two-row column header. A00 resets the counters, runs step 90 and
 * header 91 of the current report with selekcja on, clears t2, then sorts "t" using order and
 * cumulative tables.
 */
namespace QualaTro.Report.M1.MgOdziez
{
    using QualaTro.Algor;

    public partial class KARTAODZIEZ : ReportBase
    {
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Kartoteka odzież robocza";
            this.raport_selekcja = false;
            this.raport_nazwa_rm1 = "";
            this.raport_nazwa_rm2 = "";
            this.RunAlgor("NAGLOWEK0", 0);

            this.LineMove(1, 40);
            this.DruP("p21", "Lp.", "Indek", "Rodzaj", "Informacja", "Data   ", "  ");
            // Blank strings in this second row keep "wydania" and "do" aligned under the first
            // row's last two labels.
            this.DruP("p22", "   ", "     ", "      ", "          ", "wydania", "do");
        }

        public void A00()
        {
            this.p = 0;
            this.lp = 0;
            this.selekcja = true;
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);
            // selekcja stays true only while steps 90 and 91 run.
            this.selekcja = false;
            this.t2 = this.SqlZerujT(this.t2);
            this.TOrder = this.Tabl(0);
            this.TKumul = this.Tabl(150);

            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
