/*
 * Prints the closing total rows of the report through the "p04" layout, choosing between two
 * summaries. When both N_og_f and Z_og_f are non-zero it prints N, Z and N-Z rows; otherwise it
 * prints the overall, invoice and account totals. Either path then prints one balance row and ends
 * with a blank "p20" row after LineMove.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO : ReportBase
    {

        public void A05()
        {
            // If either value is zero, control falls to the single overall summary.
            if (N_og_f != 0M && Z_og_f != 0M)
            {
                this.DruP("p04", "", "", "", "", "OGÓŁEM N", "", "", "", "", "", N_og_f, N_og_z, "", N_og_o);
                this.DruP("p04", "", "", "", "", "OGÓŁEM Z", "", "", "", "", "", Z_og_f, Z_og_z, "", Z_og_o);
                this.DruP("p04",
                    "", "", "", "", "OGÓŁEM N-Z", "", "", "", "", "",
                    N_og_f - Z_og_f, N_og_z - Z_og_z, "", N_og_o - Z_og_o);

                // Example: N_og_f=500, N_og_z=300, Z_og_f=200, Z_og_z=100 gives 300 against 200,
                // so 100 goes in the first amount column. Equal differences print no balance row.
                if (N_og_f - Z_og_f > N_og_z - Z_og_z)
                {
                    this.DruP("p04", "", "", "", "", "", "", "", "", "", "", (this.N_og_f - this.N_og_z) - (this.Z_og_f - this.Z_og_z),
                        "", "", "");
                }
                else if (N_og_f - Z_og_f < N_og_z - Z_og_z)
                {
                    // The same balance with the sign reversed, shifted one column right, so it is
                    // always positive.
                    this.DruP("p04", "", "", "", "", "", "", "", "", "", "", "", (this.N_og_z - this.N_og_f) - (this.Z_og_z - this.Z_og_f),
                        "", "");
                }
                this.LineMove(-1, "p20");
                this.DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            else
            {
                this.DruP("p04", "", "", "", "", "OGÓŁEM", "", "", "", "", "", this.og_f, this.og_z, "", this.og_o);
                this.DruP("p04", "", "", "", "", "Saldo faktur", "", "", "", "", "", this.skw_f, this.skw_z, "", "");
                this.DruP("p04", "", "", "", "", "Saldo kont", "", "", "", "", "", this.sko_f, this.sko_z, "", "");
                // Example: og_f=80, og_z=50 prints 30 in the first amount column.
                if (this.og_f > this.og_z)
                {
                    this.DruP("p04", "", "", "", "", "", "", "", "", "", "", this.og_f - this.og_z, "", "", "");
                }
                else if (this.og_f < this.og_z)
                {
                    this.DruP("p04", "", "", "", "", "", "", "", "", "", "", "", this.og_z - this.og_f, "", "");
                }
                this.LineMove(-1, "p20");
                this.DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
        }
    }
}
