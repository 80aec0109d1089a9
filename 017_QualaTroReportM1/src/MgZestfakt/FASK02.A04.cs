/*
 * Prints the "Ogółem" totals row, choosing its columns by n_uklad; layouts 1 and 3 add a rounded
 * ratio over r_3, and any other n_uklad value prints nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASK02 : ReportBase
    {
        public void A04()
        {
            if (n_uklad == 1)
            {
                // A zero r_3 gives 0 instead of dividing; for example r_5=100 and r_3=8 give 12.5.
                cena1 = r_3 == 0 ? 0d : Round(r_5 / r_3, 2);
                DruP("p03", "Ogółem", "", "", r_3, cena1, r_5, r_6);
            }
            else if (n_uklad == 2)
                DruP("p03", "Ogółem", "", "", r_3, r_5, r_6, r_6 - r_5);
            else if (n_uklad == 3)
            {
                // Same guard as layout 1, but the ratio uses r_6.
                cena2n = r_3 == 0 ? 0d : Round(r_6 / r_3, 2);
                DruP("p03", "Ogółem", "", "", r_3, cena2n, r_5, r_6);
            }
            else if (n_uklad == 4)
                DruP("p03", "Ogółem", "", "", r_3, r_4, r_6, r_6 - r_4);
        }
    }
}
