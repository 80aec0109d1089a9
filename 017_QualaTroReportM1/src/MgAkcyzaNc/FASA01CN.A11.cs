/*
 * Handles one record held in t. Depending on n_uklad, it passes a different selection of columns
 * from t, or values derived from them, to DruP under "p01". It then adds t[3] through t[7] into
 * two running total sets, r_ and ra_, and keeps the record's naz, jm and an ind taken from t[10].
 */
namespace QualaTro.Report.M1.MgAkcyzaNc
{
    using QualaTro.Algor;

    /// <summary>
    /// mg_AKCYZA.nc
    /// </summary>
    public partial class FASA01CN : ReportBase
    {
        public void A11()
        {
            base.naz = this.t[1];
            // Only values 1 to 4 lead to a DruP call; any other n_uklad skips output but still
            // reaches the totals below.
            if (this.n_uklad == 1)
            {
                // Guards the division: t[5]=100 with t[3]=4 gives Round(25, 2), while t[3]=0 sets
                // cena1 to 0.0.
                if (this.t[3] != 0)
                {
                    this.cena1 = this.Round(this.t[5] / this.t[3], 2);
                }
                else
                {
                    this.cena1 = 0.0;
                }
                this.DruP("p01", this.t[10], this.t[0], base.naz, this.t[2], this.t[3], this.cena1, this.t[5], this.t[6]);
            }
            else if (this.n_uklad == 2)
            {
                // The last argument is the difference t[6] minus t[5].
                this.DruP("p01", this.t[10], this.t[0], base.naz, this.t[2], this.t[3], this.t[5], this.t[6], this.t[6] - this.t[5]);
            }
            else if (this.n_uklad == 3)
            {
                // Same zero guard as layout 1, but the unit value is derived from t[6] instead of
                // t[5].
                if (this.t[3] != 0)
                {
                    this.cena2n = this.Round(this.t[6] / this.t[3], 2);
                }
                else
                {
                    this.cena2n = 0.0;
                }
                this.DruP("p01", this.t[10], this.t[0], base.naz, this.t[2], this.t[3], this.cena2n, this.t[5], this.t[6]);
            }
            else if (this.n_uklad == 4)
            {
                this.DruP("p01", this.t[10], this.t[0], base.naz, this.t[2], this.t[3], this.t[4], this.t[6], this.t[6] - this.t[4]);
            }
            // These sums run for every n_uklad value, including ones that produced no DruP call.
            this.r_3 += this.t[3];
            this.r_4 += this.t[4];
            this.r_5 += this.t[5];
            this.r_6 += this.t[6];
            this.r_7 += this.t[7];
            // ind takes the 10 characters of t[10] from position 0, as returned by Substring.
            this.ind = this.Substring(this.t[10], 0, 10);
            base.naz = this.t[1];
            base.jm = this.t[2];
            this.ra_3 += this.t[3];
            this.ra_4 += this.t[4];
            this.ra_5 += this.t[5];
            this.ra_6 += this.t[6];
            this.ra_7 += this.t[7];
        }
    }
}
