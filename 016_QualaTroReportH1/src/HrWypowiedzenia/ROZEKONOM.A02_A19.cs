/*
 * Two report steps: A02 adds one to lp, and A19 issues one Draw per linie, advancing p each time.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZEKONOM : ReportBase 
    {
        public void A02()
        {
            lp = lp + 1;
        }


        public void A19()
        {
            for (int l = 1; l <= linie; l++)
            {
                // With linie at 3, p grows by 15, and a linie of zero or less draws nothing.
                p = p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
            }
        }




    }
}
