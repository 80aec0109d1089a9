/*
 * Writes the p03 total row labelled Ogółem, with its four numeric columns chosen by n_uklad; any
 * value other than 1 to 4 prints nothing. It reads the r_3 to r_6 fields and, in layouts 1 and 3,
 * overwrites the cena1 or cena2n field.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASK02 : ReportBase
    {
        public void A15()
        {
            if (n_uklad == 1)
            {
                if (r_3 != 0)
                {
                    // Divides r_5 by r_3 and rounds to two places, e.g. r_5 = 10 and r_3 = 4 gives
                    // 2.5; the zero check above avoids dividing by zero.
                    cena1 = Round(r_5/r_3,2);
                }
                else
                {
                    cena1 = 0.0;
                }
                DruP("p03",  "Ogółem", "", "", r_3, cena1, r_5, r_6);
            }
            else
            {
                if (n_uklad == 2)
                {
                    // The last column is r_6 minus r_5, e.g. 12 and 10 give 2.
                    DruP("p03", "Ogółem", "", "", r_3, r_5, r_6, r_6 - r_5);
                }
                else
                {
                    if (n_uklad == 3)
                    {
                        if (r_3 != 0)
                        {
                            // Same rule as layout 1 but divides r_6 by r_3; r_3 = 0 gives 0.0.
                            cena2n = Round(r_6/r_3,2);
                        }
                        else
                        {
                            cena2n = 0.0;
                        }
                        DruP("p03", "Ogółem", "", "", r_3, cena2n, r_5, r_6);
                    }
                    else
                    {
                        if (n_uklad == 4)
                        {
                            DruP("p03", "Ogółem", "", "", r_3, r_4, r_6, r_6 - r_4);
                        }
                    }
                }
            }
        }
    }
}
