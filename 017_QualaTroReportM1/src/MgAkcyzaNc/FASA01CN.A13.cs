/*
 * Prints the "Razem" total row under code "p03", choosing its columns by the layout number
 * n_uklad, and prints nothing for values other than 1 to 4. It reads the class fields r_3 to r_6
 * and writes cena1 or cena2n.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgAkcyzaNc
{
    public partial class FASA01CN : ReportBase
    {
        public void A13()
        {
            // przy sprzedazy pozycji na inny magazyn z zapisami przychodowymi

            if (1 == n_uklad)
            {
                // A zero r_3 would make the division meaningless, so the price falls back to 0.
                // With r_5 = 10 and r_3 = 4, cena1 is 2.5.
                if (r_3 != 0)
                {
                    cena1 = Round(r_5 / r_3, 2);
                }
                else
                {
                    cena1 = 0d;
                }
                DruP("p03", "Razem", "", "", "", r_3, cena1, r_5, r_6);
            }
            else
                if (2 == n_uklad)
                {
                    // The last column is r_6 minus r_5; for example, 120 - 100 gives 20.
                    DruP("p03", "Razem", "", "", "", r_3, r_5, r_6, r_6 - r_5);
                }
                else
                    if (3 == n_uklad) // przy rozchodzie wewnetrznym z zapisami przychodowymi
                    {
                        if (r_3 != 0)
                        {
                            // This average uses r_6, not r_5. With r_6 = 9 and r_3 = 3, cena2n is
                            // 3.
                            cena2n = Round(r_6 / r_3, 2);
                        }
                        else
                        {
                            cena2n = 0d;
                        }

                        DruP("p03", "Razem", "", "", "", r_3, cena2n, r_5, r_6);

                    }
                    else
                        if (4 == n_uklad) // przy przychodzie wewnetrznym z rozchodem wew. rozch. rozch.
                        {
                            // Unlike layout 2, the difference here is taken from r_4.
                            DruP("p03", "Razem", "", "", "", r_3, r_4, r_6, r_6 - r_4);
                
                        }
        }
    }
}
