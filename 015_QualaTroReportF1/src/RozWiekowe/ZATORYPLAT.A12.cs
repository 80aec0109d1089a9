/*
 * Prints one report row from the values gathered in tw2, in the z13 layout when zbiorczy is set
 * and in p13 otherwise, then clears tw2 and il_kontr for the next group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class ZATORYPLAT : ReportBase
    {
        public void A12()
        {
            // With n_z equal to "N" the value comes from tw1[15]; any other n_z uses tw1[16]. Only
            // the p13 row prints it.
            if (this.n_z == "N")
            {
                this.il_dni_kon = this.tw1[15];
            }
            else
            {
                this.il_dni_kon = this.tw1[16];
            }

            // For KEF and KEZ, il_kontr becomes 2, so the branches below always print the full row
            // and never the blank one.
            if (this.idfirm == "KEF" || this.idfirm == "KEZ")
                this.il_kontr = 2;

            if (this.zbiorczy)
            {
                if (this.sumfak == false || this.il_kontr > 1)
                {
                    // The z13 row shows the sum of tw2[7] through tw2[12] in one column.
                    this.DruP("z13", this.tw2[0], this.kontrah, "", "", "", "", "", "",
                           this.tw2[18],
                           this.tw2[5],
                           this.tw2[7] + this.tw2[8] + this.tw2[9] + this.tw2[10] + this.tw2[11] + this.tw2[12],
                           this.tw2[4],
                           "");
                }
                else
                {
                    // Moves back one line, then prints an empty row.
                    this.LineMove(-1, "z13");
                    this.DruP("z13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                }
            }
            else
            {
                if (this.sumfak == false || this.il_kontr > 1)
                {
                    this.DruP("p13", this.tw2[0], this.kontrah, "", "", "", this.il_dni_kon,
                           this.tw2[5], this.tw2[6], this.tw2[7], this.tw2[8],
                           this.tw2[9], this.tw2[10], this.tw2[11], this.tw2[12]);
                }
                else
                {
                    this.LineMove(-1, "p13");
                    this.DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "");
                }
            }

            // Resets tw2 to empty strings and zeros before the next group.
            this.tw2 = this.Tabl("", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", 0, 0, 0, 0m, "", "", 0, 0, 0);
            this.b = true;
            this.il_kontr = 0;
        }
    }
}
