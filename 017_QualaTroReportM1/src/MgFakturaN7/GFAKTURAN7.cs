/*
 * Computes one line's netto, vat and brutto amounts from t[3] times t[7] and rate t[20], using the
 * method selected by TKlient[31]. It records them through DTVAdd, with signs and the FK key set by
 * var_selekt. It then prints the line and, when j is 0, adds a "Razem" row and writes the "POZ"
 * entry.
 */
namespace QualaTro.Report.M1.MgFakturaN7
{
    public partial class GFAKTURAN7 : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            // A non-empty t[19] replaces t[3] and t[11] with t[18] and t[19] before any amount is
            // computed, so the replacement feeds both the arithmetic and the printout.
            if (this.Length(this.t[19]) > 0)
            {
                this.t[3] = this.t[18];
                this.t[11] = this.t[19];
            }
            if (this.TKlient[31] == "N") // netto
            {
                // Example: 2 × 10.50 gives netto 21.00; at rate 23, vat is 4.83 and brutto 25.83.
                this.netto = this.Round(this.t[3] * this.t[7], 2);
                this.vat = this.Round(this.netto * this.t[20] / 100, 2);
                this.brutto = this.netto + this.vat;
            }
            else if (this.TKlient[31] == "B") // brutto
            {
                this.stawka = this.Round(this.t[20] / 100m, 2);
                this.brutto = this.Round(this.t[3] * this.t[7], 2);
                // Example: rate 23 gives stawka 0.23; brutto 123.00 gives vat 123 × 0.23 / 1.23 =
                // 23.00 and netto 100.00.
                this.vat = this.Round(this.brutto * (this.stawka / (this.stawka + 1)), 2);
                this.netto = this.brutto - this.vat;
            }
            if (this.var_selekt)
            {
                this.FK = "K";
                if (this.j == 0)
                {
                    this.DTVAdd("POZ", this.ToString(this.t[2]), this.t[10], this.netto, this.t[13], this.vat, this.brutto);
                    this.DTVAdd("VAT", this.t[13], this.netto, this.t[13], this.vat, this.brutto);
                }
            }
            else
            {
                // Amounts are stored negated in this branch.
                this.FK = "F";
                if (this.j == 0)
                {
                    this.DTVAdd("POZ", this.ToString(this.t[2]), this.t[10], -this.netto, this.t[13], -this.vat, -this.brutto);
                    this.DTVAdd("VAT", this.t[13], -this.netto, this.t[13], -this.vat, -this.brutto);
                }
            }
            this.LineMin(2, "p11");
            this.DruP("p11", this.t[2], this.t[8], this.t[12], this.t[11], this.t[3], this.t[5], this.t[6], this.t[7],
                                this.netto, this.t[13], this.vat, this.brutto);
            // e01 prints t[9] instead of t[10] only when t[16] is "U".
            if (this.t[16] != "U")
            {
                this.DruY("e01", "", this.t[10]);
            }
            else
            {
                this.DruY("e01", "", this.t[9]);
            }
            if (this.j == 0)
            {
                this.DTVAdd(this.FK, "Razem", this.netto, " ", this.vat, this.brutto);
                this.DTVWrite("POZ", this.ToString(this.t[2]), 2, "=", this.t[10] + " " + this.t[15]);
            }
        }
    }
}
