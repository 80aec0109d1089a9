/*
 * Prints the total line for the current group from the accumulated r_3k to r_6k values, picking
 * the column set by n_uklad, then clears those accumulators for the next group.
 */
namespace QualaTro.Report.M1.MgZestfakt {
    using QualaTro.Algor;

    /// <summary>
    /// ( FASK02.REP )
    /// Raport odebranych sztuk za okres. Wersja specjalna do faktur dotacji.
    /// </summary>
    public partial class FASK02 : ReportBase {
        public void A03() {
            if (this.n_uklad == 1) {
                // Unit price is r_5k divided by r_3k, or zero when r_3k is zero; for example, 100
                // over 8 gives 12.5.
                this.cena1 = this.r_3k == 0 ? 0 : Round(this.r_5k / this.r_3k, 2);
                DruP("p03", "Razem   " + this.naz_kon, "", "", this.r_3k, this.cena1, this.r_5k, this.r_6k);
            } else if (this.n_uklad == 2) {
                // The last column is the r_6k minus r_5k difference.
                this.DruP("p03", "Razem   " + this.naz_kon, "", "", this.r_3k, this.r_5k, this.r_6k, this.r_6k - this.r_5k);
            } else if (this.n_uklad == 3) {
                this.cena2n = this.r_3k == 0 ? 0 : Round(this.r_6k / this.r_3k, 2);
                DruP("p03", "Razem   " + this.naz_kon, "", "", this.r_3k, this.cena2n, this.r_5k, this.r_6k);
            } else if (this.n_uklad == 4) {
                this.DruP("p03", "Razem   " + this.naz_kon, "", "", this.r_3k, this.r_4k, this.r_6k, this.r_6k - this.r_4k);
            }
            // Totals are cleared after printing, so the next group starts from zero.
            this.lp_k = 0;
            this.r_3k = 0.0m;
            this.r_4k = 0.0m;
            this.r_5k = 0.0m;
            this.r_6k = 0.0m;
            this.r_7k = 0.0m;
        }
    }
}
