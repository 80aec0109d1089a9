/*
 * Writes one z13 line from tw2 after picking il_dni_kon from tw1, then clears tw2, sets b and
 * zeroes il_kontr for the next call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class SWTRANS : ReportBase
    {
        public void A12()
        {
            // Only the exact value "N" selects tw1[15]; anything else selects tw1[16].
            if (n_z == "N")
                il_dni_kon = tw1[15];
            else
                il_dni_kon = tw1[16];
            if (sumfak == false || il_kontr > 1)
            {
                // tw2[7] through tw2[12] are added and passed as one value.
                DruP("z13", tw2[0], kontrah, "", "", "", "", "", "", tw2[18], tw2[5],
                    tw2[7] + tw2[8] + tw2[9] + tw2[10] + tw2[11] + tw2[12], tw2[4], "");
            }
            else
            {
                // After stepping back one line, z13 is printed with every field empty.
                LineMove(-1, "z13");
                DruP("z13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            // Resetting here means the next call starts from zeroed tw2 values.
            tw2 = Tabl("", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", 0, 0, 0, 0m, "", "", 0, 0, 0);
            b = true;
            il_kontr = 0;
        }
    }
}
