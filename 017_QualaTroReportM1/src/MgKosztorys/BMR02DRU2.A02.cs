/*
 * When lp exceeds one and sort is set, prints a line comparing t1[12] with l1 minus l2, then
 * clears the totals and lp for the next round.
 */
namespace QualaTro.Report.M1.MgKosztorys
{
    using QualaTro.Algor;

    public partial class BMR02DRU2 : ReportBase
    {
        dynamic l3;
        dynamic l4;
        dynamic l5;

        public new void A02()
        {
            if (lp > 1)
            {
                if (sort)
                {
                    linia = "p08";
                    // Example: t1[12]=100, l1=80, l2=30 gives brak=100-50=50, so line p08 is kept.
                    brak = (t1[12]) - ((l1) - (l2));
                    if (brak < 0)
                    {
                        linia = "p09";
                    }
                    DruP(linia, "", t1[6], t1[7], t1[8], "", l1, l2, t1[12], "", brak);
                }
            }
            // This reset runs even when nothing was printed.
            p02 = 1;
            l1 = 0;
            l2 = 0;
            l3 = 0;
            l4 = 0;
            l5 = 0;
            lp = 0;
        }
    }
}
