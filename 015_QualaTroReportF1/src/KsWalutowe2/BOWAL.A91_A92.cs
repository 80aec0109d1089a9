/*
 * Prints the header and footer blocks of a foreign-currency opening-balance report. A91 sets the
 * report flags and title, with mcKala and rokKala as the month subtitle, runs NAGLOWEK0, prints a
 * p02 row, then the two column-heading rows. A92 prints tb as a page total, adds it into tk
 * through TablSum, prints tk as a cumulative total, and resets tb.
 */
namespace QualaTro.Report.F1.KsWalutowe2
{
    using QualaTro.Algor;
    
    
    public partial class BOWAL : ReportBase
    {
        /// Kod procedury
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Bilans otwarcia walutowy";
            this.raport_selekcja = true;
            this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKala, this.rokKala);
            this.raport_nazwa_rm2 = "";
            this.RunAlgor("NAGLOWEK0", 0);
            // When konto_old is non-empty, the first two cells of tk are overwritten with it and a
            // carried-over label before printing; otherwise pocz_rap is printed in p02.
            if ((this.konto_old != ""))
            {
                this.tk[0] = this.konto_old;
                this.tk[1] = "z przeniesienia";
                this.DruT("p02", this.tk);
            }
            else
            {
                this.DruP("p02", this.pocz_rap);
            }
            // PUT p21
            this.DruP(new string[] {
                        "p21",
                        "Konto",
                        "Nazwa konta",
                        "Sym.",
                        "Bilans",
                        "otwarcia"});
            // PUT p22
            this.DruP(new string[] {
                        "p22",
                        "     ",
                        "           ",
                        "wal.",
                        "Wn",
                        "Ma"});
            // END
        }
        
        /// Kod procedury
        public void A92()
        {
            this.tb[0] = "";
            this.tb[1] = "razem strona";
            this.DruT("p02", this.tb);
            // tb is added into tk before tb is reset below, so its amounts still reach the
            // cumulative line.
            this.tk = this.TablSum(this.tk, this.tb);
            this.tk[0] = this.kon_rap;
            this.tk[1] = "razem narast.";
            this.DruT("p06", this.tk);
            // The reset leaves two empty labels, an empty cell and two zero amounts for the next
            // A92 call.
            this.tb = (this.Tabl(new object[] {
                            "",
                            "",
                            "",
                            0,
                            0}));
            // END
        }
    }
}
