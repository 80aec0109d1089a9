/*
 * A02 increments lp, and A19 makes repeated "STR" Draw calls, advancing p by 5 before each.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrPisma
{
    public partial class ANEKSUM : ReportBase
    {
        public void A02()
        {
            lp = lp + 1;
			
        }
        public void A19()
        {
            int c_y;
            // Runs linie times, or not at all when linie is below 1; with linie 3 and p 0, Draw
            // receives p 5, 10, 15.
            for (c_y = 1; c_y <= linie; c_y++)
            {
                p = p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 10, p);

            }//endof petlja
        }
    }
}
