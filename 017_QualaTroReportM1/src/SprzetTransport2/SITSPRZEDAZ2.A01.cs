/*
 * A01 processes one row held in t. It derives two flag strings by comparing row values, prints the
 * row with those flags through DruP using "p01", and adds the row's values into paired running
 * totals. It then sets n_sit, n_kie and n_rej according to order and clears the per-row scratch
 * fields w, bg and bf.
 */
namespace QualaTro.Report.M1.SprzetTransport2 {
    
    
    public partial class SITSPRZEDAZ2 : QualaTro.Algor.ReportBase {
        
        public void A01() {
            // bg becomes "!" only when t[10] is zero and either t[6] differs from t[8] or t[7]
            // differs from t[9]; every other case gives an empty string.
            if ((this.t[10] == 0m)) {
                if (((this.t[6] != this.t[8]) 
                            || (this.t[7] != this.t[9]))) {
                    this.bg = "!";
                }
                else {
                    this.bg = "";
                }
            }
            else {
                this.bg = "";
            }
            // The sum s = t[17] + t[18] is graded against t[19]. With t[19] = 100, s = 105 gives
            // "!", s = 120 gives "!!", s = 150 gives "!!!", and s <= 100 gives "". With t[19] = 0,
            // any positive s falls through to "!!!".
            if ((((this.t[17] + this.t[18]) > this.t[19]) 
                        && ((this.t[17] + this.t[18]) < (this.t[19] * this.ToDecimal(1.1))))) {
                this.bf = "!";
            }
            else {
                if ((((this.t[17] + this.t[18]) >= (this.t[19] * this.ToDecimal(1.1))) 
                            && ((this.t[17] + this.t[18]) < (this.t[19] * this.ToDecimal(1.4))))) {
                    this.bf = "!!";
                }
                else {
                    if ((((this.t[17] + this.t[18]) >= (this.t[19] * this.ToDecimal(1.4))) 
                                && ((this.t[17] + this.t[18]) > this.t[19]))) {
                        this.bf = "!!!";
                    }
                    else {
                        this.bf = "";
                    }
                }
            }
            // The column order is not index order: t[22] is printed between t[7] and t[8], and
            // t[21] between t[17] and t[18]. The computed sum is printed just before t[19].
            this.DruP("p01", this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[22], this.t[8], this.t[9], this.t[10], this.bg, this.t[11], this.t[12], this.t[13], this.t[14], this.t[15], this.t[16], this.t[17], this.t[21], this.t[18], (this.t[17] + this.t[18]), this.t[19], this.bf);
            // Every value feeds two accumulators, suffix 1 and suffix 2, and both are updated on
            // each call.
            this.s_godz1 = (this.s_godz1 + this.t[6]);
            this.s_godz2 = (this.s_godz2 + this.t[6]);
            this.s_godz_pos1 = (this.s_godz_pos1 + this.t[7]);
            this.s_godz_pos2 = (this.s_godz_pos2 + this.t[7]);
            this.s_godz_posn1 = (this.s_godz_posn1 + this.t[22]);
            this.s_godz_posn2 = (this.s_godz_posn2 + this.t[22]);
            this.s_godzf1 = (this.s_godzf1 + this.t[8]);
            this.s_godzf2 = (this.s_godzf2 + this.t[8]);
            this.s_godzf_pos1 = (this.s_godzf_pos1 + this.t[9]);
            this.s_godzf_pos2 = (this.s_godzf_pos2 + this.t[9]);
            this.s_godzf_inn1 = (this.s_godzf_inn1 + this.t[10]);
            this.s_godzf_inn2 = (this.s_godzf_inn2 + this.t[10]);
            this.s_km1 = (this.s_km1 + this.t[11]);
            this.s_km2 = (this.s_km2 + this.t[11]);
            this.s_pal1 = (this.s_pal1 + this.t[12]);
            this.s_pal2 = (this.s_pal2 + this.t[12]);
            this.s_pal21 = (this.s_pal21 + this.t[13]);
            this.s_pal22 = (this.s_pal22 + this.t[13]);
            this.s_paldod1 = (this.s_paldod1 + this.t[14]);
            this.s_paldod2 = (this.s_paldod2 + this.t[14]);
            this.s_pal_war1 = (this.s_pal_war1 + this.t[17]);
            this.s_pal_war2 = (this.s_pal_war2 + this.t[17]);
            this.s_godz_wynagr1 = (this.s_godz_wynagr1 + this.t[21]);
            this.s_godz_wynagr2 = (this.s_godz_wynagr2 + this.t[21]);
            this.s_wynagr1 = (this.s_wynagr1 + this.t[18]);
            this.s_wynagr2 = (this.s_wynagr2 + this.t[18]);
            // w repeats the sum printed above so it can feed both s_sprz_obl totals.
            this.w = (this.t[17] + this.t[18]);
            this.s_sprz_obl1 = (this.s_sprz_obl1 + this.w);
            this.s_sprz_obl2 = (this.s_sprz_obl2 + this.w);
            this.s_sprz1 = (this.s_sprz1 + this.t[19]);
            this.s_sprz2 = (this.s_sprz2 + this.t[19]);
            // order is compared with the string "2", not a number.
            if ((this.order == "2")) {
                this.n_sit = this.t[4];
                this.n_kie = "";
                this.n_rej = "";
            }
            else {
                this.n_sit = "";
                this.n_kie = "";
                this.n_rej = this.t[0];
            }
            // The row-level fields are cleared once the row has been printed and accumulated.
            this.w = 0m;
            this.bg = "";
            this.bf = "";
        }
    }
}
