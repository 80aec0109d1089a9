/*
 * Passes one row per call to DruP, choosing a layout by the call's position as counted in lp, and
 * only the first row carries a number.
 */
namespace QualaTro.Report.H1.HrZestawienia
{
    using System.Drawing.Printing;
    using QualaTro.Algor;

    public partial class KADRYWYPOSAZENIEZ : ReportBase
    {
        public void A01()
        {
                    this.lp = this.lp + 1;
                    if (this.lp == 1)
                    {
                        // p grows only on first rows, so each numbered row gets the next number.
                        this.p = this.p + 1;
                        this.DruP("p03", this.p, this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7]);
                    }
                    else
                    {
                        if (this.lp == 2)
                        {
                            // The second row uses p05 and later rows use p04; both leave the
                            // leading four columns blank.
                            this.DruP("p05", "", "", "", "", this.t[4], this.t[5], this.t[6], this.t[7]);
                        }
                        else
                        {
                            this.DruP("p04", "", "", "", "", this.t[4], this.t[5], this.t[6], this.t[7]);
                        }
                    }
        }
    }
}
