/*
 * Prints the p13 row from tw2, or blanks it one line back, then resets tw2, b and il_kontr for the
 * next group.
 */
namespace QualaTro.Report.F1.RozCzasowe
{
    public partial class STRCZASOWE : QualaTro.Algor.ReportBase
    {
        public void A12()
        {
            if (sumfak == false || il_kontr > 1)
            {
                DruP("p13", tw2[0], kontrah, "", "", "", "", tw2[5], tw2[6], tw2[7], tw2[8], tw2[9], tw2[10], tw2[11], tw2[12], tw2[13]);
            }
            else
            {
                // Reached only when sumfak is true and il_kontr is at most one.
                LineMove(-1, "p13");
                DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" );
            }

            tw2 = Tabl("", "", "", "", "", 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m);
            b = true;
            il_kontr = 0;
        }

    }
}
