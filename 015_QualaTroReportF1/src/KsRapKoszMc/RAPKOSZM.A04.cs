/*
 * Closes one group of report rows: it derives a percentage row from two accumulated 14-value rows,
 * prints the three rows under a name line when j3 exceeds 1, then clears the row array and j3 for
 * the next group.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsRapKoszMc

{
    public partial class RAPKOSZM : ReportBase
    {
        public void A04()
        {
            j4 += 1;
            for (int i = 2; i <= 15; i++)
            {
                if (td[i] != 0m)
                {
                    // The third block is the second block as a percentage of the first, column by
                    // column; for example, td[2]=200 and td[16]=50 give td[30]=25.00.
                    td[i + 28] = Round(td[i + 14] / td[i] * 100, 2);
                }
                else
                {
                    // A zero base gives 0 instead of dividing by zero.
                    td[i + 28] = 0m;
                }
            }

            if (j3 > 1)
            {
                td[0] = Substring(td[0], 0, i4);
                kon = konto + td[0];
                A10();
                td[1] = TNaz[0];
                DruP("p03", "", td[1], "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                DruP("p01", td[0], "S", td[2], td[3], td[4], td[5], td[6], td[7], td[8], td[9],
                    td[10], td[11], td[12], td[13], td[14], td[15]);
                DruP("p01", "", "W", td[16], td[17], td[18], td[19], td[20], td[21], td[22], td[23],
                    td[24], td[25], td[26], td[27], td[28], td[29]);
                DruP("p02", "", "R", td[30], td[31], td[32], td[33], td[34], td[35], td[36], td[37],
                    td[38], td[39], td[40], td[41], td[42], td[43]);
            }

            // The new 44-slot row holds two empty strings then 42 zeros, covering indices 0 to 43
            // used above.
            td = Tabl(new object[]
            {
                "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
                0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
                0m, 0m, 0m, 0m, 0m, 0m, 0m,
                0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m
            });
            j3 = 0;
        }
    }
}
