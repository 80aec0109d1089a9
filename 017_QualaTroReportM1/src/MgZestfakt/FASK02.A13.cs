/*
 * Prints a monthly "Razem" subtotal row labelled with month and year, but only when lp_m exceeds
 * 1, then zeroes the monthly counter and sums. n_uklad picks which sums, ratio or difference fill
 * the row's four numeric columns. Values of n_uklad outside 1 to 4 print nothing.
 */
namespace QualaTro.Report.M1.MgZestfakt
{
    using QualaTro.Report;
    using QualaTro.Algor;
    
    public partial class FASK02 : QualaTro.Algor.ReportBase
    {
        
        public void A13()
        {
            if ((this.lp_m > 1))
            {
                if ((this.n_uklad == 1))
                {
                    if ((this.r_3m != 0))
                    {
                        // The ratio is rounded to two places, e.g. 250 / 4 gives 62.5. The zero
                        // test is needed because decimal division by zero throws.
                        this.cena1 = this.Round((this.r_5m / this.r_3m), 2);
                    }
                    else
                    {
                        this.cena1 = 0d;
                    }
                    this.DruP("p03", ((("Razem   " + this.mcxxx) + ".") + this.rok), "", "", this.r_3m, this.cena1, this.r_5m, this.r_6m);
                }
                else
                {
                    if ((this.n_uklad == 2))
                    {
                        // The last column is the difference, e.g. r_6m 300 and r_5m 250 give 50.
                        this.DruP("p03", ((("Razem   " + this.mcxxx) + ".") + this.rok), "", "", this.r_3m, this.r_5m, this.r_6m, (this.r_6m - this.r_5m));
                    }
                    else
                    {
                        if ((this.n_uklad == 3))
                        {
                            if ((this.r_3m != 0))
                            {
                                this.cena2n = this.Round((this.r_6m / this.r_3m), 2);
                            }
                            else
                            {
                                this.cena2n = 0d;
                            }
                            this.DruP("p03", ((("Razem   " + this.mcxxx) + ".") + this.rok), "", "", this.r_3m, this.cena2n, this.r_5m, this.r_6m);
                        }
                        else
                        {
                            if ((this.n_uklad == 4))
                            {
                                // This is like layout 2, but r_4m takes the place of r_5m.
                                this.DruP("p03", ((("Razem   " + this.mcxxx) + ".") + this.rok), "", "", this.r_3m, this.r_4m, this.r_6m, (this.r_6m - this.r_4m));
                            }
                        }
                    }
                }
            }
            // The reset also runs when no row was printed, so each month starts from zero. r_7m is
            // cleared too, though this row never prints it.
            this.lp_m = 0;
            this.r_3m = 0m;
            this.r_4m = 0m;
            this.r_5m = 0m;
            this.r_6m = 0m;
            this.r_7m = 0m;
        }
    }
}
