/*
 * Rounds the product of t[11] and t[14] to two decimals, adds it to suma, and passes it to DruY
 * under "p01", in the second or fourth argument depending on t[30] or, for firms ODG and WPK, on
 * its sign.
 */
namespace QualaTro.Report.M1.MgFasnotaks
{
    using QualaTro.Algor;

    public partial class FASNOTAKS : ReportBase
    {
        #region C4R Transformed Code


        public void A11()
        {
            this.d = "### ### ### ##0.00";
            this.kw = this.Round(this.t[11] * this.t[14], 2);
            this.suma = this.suma + this.kw;
            // The "O" and "U" checks come before the firm rules and pass kw unformatted.
            if (this.t[30] == @"O")
            {
                this.DruY("p01", this.kw, this.t[8], "");
                return;
            }
            if (this.t[30] == @"U")
            {
                this.DruY("p01", "", this.t[8], this.kw);
                return;
            }
            if ((this.idfirm == "ODG" || this.idfirm == "WPK") && this.kw > 0)
            {
                this.DruY("p01", this.Format(this.kw, this.d) + " " + this.t[18], this.t[8], "");
                return;
            }
            // A negative amount is negated, so -12.5 goes out as 12.5 with t[18] in the fourth
            // argument; zero falls through to the last line.
            if ((this.idfirm == "ODG" || this.idfirm == "WPK") && this.kw < 0)
            {
                this.kw = -1 * this.kw;
                this.DruY("p01", "", this.t[8], this.Format(this.kw, this.d) + " " + this.t[18]);
                return;
            }
            // Other firms get the formatted value in the second argument whatever its sign.
            this.DruY("p01", this.Format(this.kw, this.d), this.t[8], "");
        }

        #endregion C4R Transformed Code

    }
}
