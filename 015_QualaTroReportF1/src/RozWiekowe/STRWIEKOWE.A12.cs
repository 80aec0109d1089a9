/*
 * Prints the closing row for one contractor in the age-breakdown report, then resets the
 * per-contractor accumulators. The template is z13 when zbiorczy is set and p13 otherwise, filled
 * from tw2, kontrah and il_dni_kon.
 */
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {

        public void A12()
        {

            // Only an n_z of exactly "N" takes tw1[15]; any other value takes tw1[16].
            if (n_z == "N")
            {
                il_dni_kon = tw1[15];
            }
            else
            {
                il_dni_kon = tw1[16];
            }

            // Forcing il_kontr to 2 for KEF and KEZ means the sumfak test below always chooses the
            // filled row.
            if (idfirm == "KEF" || idfirm == "KEZ")
            {
                il_kontr = 2;
            }


            if (zbiorczy)
            {
                if (sumfak == false || il_kontr > 1)
                {
                    // Here tw2[7] through tw2[12] are combined into one column.
                    DruP("z13", tw2[0], kontrah, "", "", "", "", "", "", tw2[18], tw2[5], tw2[7] + tw2[8] + tw2[9] + tw2[10] + tw2[11] + tw2[12], tw2[4], "");
                }
                else
                {
                    // With sumfak set and at most one contractor, it steps back one line and
                    // prints an empty row instead.
                    LineMove(-1, "z13");
                    DruP(new string[] { "z13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" });
                }
            }
            else
            {

                if (sumfak == false || il_kontr > 1)
                {
                    DruP("p13", tw2[0], kontrah, "", "", "", il_dni_kon, tw2[5], tw2[6], tw2[7], tw2[8], tw2[9], tw2[10], tw2[11], tw2[12]);
                }
                else
                {
                    LineMove(-1, "p13");
                    DruP(new string[] { "p13", "" , "", "", "", "", "", "", "", "", "", "", "", "" });
                }

            }

            // Clears tw2 so the next contractor starts from empty text and zero amounts.
            tw2 = Tabl("", "", "", "", "", 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, "", "", 0, 0, 0, 0.00m, "", "", 0, 0, 0);

            b = true;
            il_kontr = 0;
        }

    }
}
