/*
 * Prepares a report page header: sets paging flags, picks a title by the syntet flag, adds a
 * month-year subtitle, draws the criteria text, runs the NAGLOWEK0 algorithm, then prints two
 * column-heading rows and, when fl_nag is set, a carried-over totals row.
 */
namespace QualaTro.Report.F1.RozPln
{
    using QualaTro.Algor;
    
    public partial class ROZFAKTURY : ReportBase
    {
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            if (this.syntet)
            {
                this.raport_nazwa = "Zestawienie kontrahentów";
            }
            else
            {
                this.raport_nazwa = "Zestawienie faktur";
            }
            this.raport_nazwa_rm1 = MiesiacRok(this.mcKal, this.rokKal);
            this.raport_nazwa_rm2 = "";
            Draw("STR", this.Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 28, 0);
            this.raport_selekcja = true;
            this.RunAlgor("NAGLOWEK0");
            this.selekcja = false;
            this.LineMove(1, 3);
            if (this.syntet)
            {
                // In the syntet layout the year, month, register and due-date headings stay blank,
                // leaving only account, name and amount columns labelled.
                DruP("p21", "", "Konto", "", "", "", "Nazwa", "", "        ", "Kwota", "Kwota", "Saldo");
                DruP("p22", "NZ", "   ", "  ", "   ", "", "          ", "    ", "        ", "faktury", "zapłaty", "faktury");
            }
            else
            {
                DruP("p21", "", "Konto", "", "", "", "Nazwa", "", "Termin", "Kwota", "Kwota", "Saldo");
                DruP("p22", "NZ", "Rok", "Mc", "Rej", this.c_za, "Nr faktury", "Opis", "płatności", "faktury", "zapłaty", "faktury");
            }
            if (this.fl_nag)
            {
                // The last cell is t2[8] minus t2[9]; for example 500 minus 200 prints 300.
                DruP("p19", this.t2[10], "", "", "", this.t2[11], "", "", "  z przen.", this.t2[8], this.t2[9], this.t2[8] - this.t2[9]);
            }
        }
    }
}
