/*
 * Prints one row from the t22 array through DruP, with the layout chosen by the druk_dl_opis flag.
 * With the flag set, a long combined text from t22[2] and t22[3] is split over two DruP calls.
 * Otherwise t22[3] is shortened when the combined text, measured in Arial 8, is too wide.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : ReportBase
    {
        public void A22()
        {
            this.f = 0;
            if (this.druk_dl_opis)
            {
                opis = this.t22[2] + this.t22[3];
                f = Length(opis);
                // When the combined length exceeds 30, t22[3] moves to its own "p05" row and the
                // first row leaves that column empty.
                if (this.f > 30)
                {
                    DruP(this.p_1, this.t22[0], this.t22[1], this.t22[2], "", "", "", this.t22[4], this.t22[5], this.t22[6], this.t22[7], this.t22[8], "", "", "");
                    DruP("p05", "", "", "", this.t22[3], "", "", "", "", "", "", "", "", "", "");
                }
                else
                {
                    DruP("p01",
                    this.t22[0],
                    this.t22[1],
                    this.t22[2],
                    this.t22[3],
                    "",
                    "",
                    this.t22[4],
                    this.t22[5],
                    this.t22[6],
                    this.t22[7],
                    this.t22[8],
                    "",
                    "",
                    "");
                }
            }
            else
            {
                this.t22[2] = this.Coalesce(this.t22[2], "");
                this.t22[3] = this.Coalesce(this.t22[3], "");
                this.opis = this.Trim(this.t22[2]) + this.Trim(this.t22[3]);
                // Here f holds a measured width from LengthText, not a character count, so the 212
                // limit is in those units.
                this.f = this.ToInt(this.LengthText(this.opis, "Arial", 8, 0));

            if (f > 212 )
                {
                    this.f1 = this.ToInt(this.LengthText(this.Trim(this.t22[2]), "Arial", 8, 0));
                    // Keeps 20 characters of t22[3] when t22[2] alone measures under 80, else 10.
                    // For example, f1 = 95 keeps 10.
                    this.t22[3] = this.Substring(this.t22[3], 0, (f1 < 80 ? 20 : 10));
                }
                this.DruP("p01",
                    this.t22[0],
                    this.t22[1],
                    this.t22[2],
                    this.t22[3],
                    "",
                    "",
                    this.t22[4],
                    this.t22[5],
                    this.t22[6],
                    this.t22[7],
                    this.t22[8],
                    "",
                    "",
                    "");
            }
        }
    }
}
