/*
 * Handles one input row held in t for the MGSTANZ report: it tidies the text in t[1] into naz,
 * works out a rounded price c, emits the row through DruY or DruP, and adds the row to running
 * totals.
 */
namespace QualaTro.Report.M1.MgStany {
    using QualaTro.Report;
    
    
    public partial class MGSTANZ : QualaTro.Algor.ReportBase {
        
        public void A01() {
            this.naz = this.t[1];
            // When n_indek1 is below 7, the listed litre markers are removed from naz. "2L" and
            // "1L" are removed as well as the decimal forms with comma or dot.
            if (((this.n_indek1 < 7) 
                        == true)) {
                this.naz = this.Replace(this.naz, "2L", "");
                this.naz = this.Replace(this.naz, "1L", "");
                this.naz = this.Replace(this.naz, "0,75L", "");
                this.naz = this.Replace(this.naz, "0.75L", "");
                this.naz = this.Replace(this.naz, "0,75 L", "");
                this.naz = this.Replace(this.naz, "0,7L", "");
                this.naz = this.Replace(this.naz, "0.7L", "");
                this.naz = this.Replace(this.naz, "0,5L", "");
                this.naz = this.Replace(this.naz, "0.5L", "");
            }
            this.cen0 = this.t[4];
            this.c = 0.00M;
            // For example, t[5]=10 and t[3]=3 give c = 3.33.
            if (((this.t[3] != 0) 
                        == true)) {
                this.c = this.Round((this.t[5] / this.t[3]), 2);
            }
            // The line-26 division was skipped here, so c is still 0.00 and falls back to cen0
            // (t[4]).
            if (((this.t[3] == 0) 
                        == true)) {
                this.c = ((this.c == 0.00M) ? this.cen0 : this.c);
            }
            if ((this.ToBool(this.zerowe) 
                        == true)) {
                this.DruY("p01", this.t[0], this.naz, this.t[2], this.t[3], this.c, this.t[5], this.t[6], this.t[7], this.t[8], this.t[9]);
            }
            else {
                // Unless zerowe is set, rows whose t[3] is not positive are not printed.
                if (((this.t[3] > 0) 
                            == true)) {
                    if ((this.seryjne 
                                == true)) {
                        this.DruY("p01", this.t[0], this.naz, this.t[2], this.t[3], this.c, this.t[5], this.t[6], this.t[7], this.t[8], this.t[9]);
                    }
                    else {
                        // When t[0] is wider in Arial 8 than f0, the row is emitted with a blank
                        // name column, followed by a row carrying only naz.
                        this.f = this.ToInt(this.LengthText(this.t[0], "Arial", 8, 0));
                        if (((this.f > this.f0) 
                                    == true)) {
                            this.DruP("p01", this.t[0], "", this.t[2], this.t[3], this.c, this.t[5], this.t[6], this.t[7], this.t[8], this.t[9]);
                            this.DruY("p01", "", this.naz, "", "", "", "", "", "");
                        }
                        else {
                            this.DruY("p01", this.t[0], this.naz, this.t[2], this.t[3], this.c, this.t[5], this.t[6], this.t[7], this.t[8], this.t[9]);
                        }
                    }
                }
            }
            // Totals grow for every row, including rows that were not printed.
            this.r_i = (this.r_i + this.t[3]);
            this.r_w = (this.r_w + this.t[5]);
            this.rz_i = (this.rz_i + this.t[8]);
        }
    }
}
