/*
 * Processes one row held in t: it prints the row unless druk_rejestr is set, adds some rows to the
 * running totals, then records the row under SUMREJ and keeps t[0] in rej.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA7 : ReportBase
    {
        public void A01()
        {
            // Rows with t[20] false use layout p03 and count toward the sums; other rows use p05
            // and are left out of the sums.
            if (this.t[20] == false)
            {
                if (this.druk_rejestr == false)
                {
                    this.DruP("p03", this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], this.t[9], this.t[10], this.t[11], this.t[12], this.t[13], this.t[31]);

                }
                // The sums still grow when druk_rejestr turns printing off.
                this.sum_brutto = this.sum_brutto + t[13];
                this.sum_vat = this.sum_vat + t[12];
                this.sum_netto = this.sum_netto + t[11];

            }
            else
            {
                if (this.druk_rejestr == false)
                {
                    this.DruP("p05", this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], this.t[9], this.t[10], this.t[11], this.t[12], this.t[13], this.t[31]);

                }
            }


            // Runs for every row, whichever branch was taken.
            this.DTVAdd("SUMREJ", ToString(this.t[13]), this.t[12], this.t[6], this.t[13], this.t[7], this.t[8]);
            rej = t[0];

        }
    }
}
