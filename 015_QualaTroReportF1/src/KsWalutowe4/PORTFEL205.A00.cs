/*
 * Runs report step 90, prints header 91, clears the fifo and balance totals, then runs the sorted
 * pass and prints the totals, as one line when syntet is true or as two lines otherwise.
 */
using FR3 = QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class PORTFEL205 : FR3.ReportBase
    {
        public void A00()
        {
            RunAlgor(raportShort, 90);
            // selekcja is true only for the duration of the header call.
            selekcja = true;
            this.Header(raportShort, 91);
            selekcja = false;
            // These are zeroed before the sorted pass, so no earlier values carry into the closing
            // totals.
            fif_z = decimal.Zero;
            fif_w = decimal.Zero;
            bil_z = decimal.Zero;
            bil_w = decimal.Zero;
            lp = 0;
            b_color = true;
            TOrder = Tabl(1, 11);
            TKumul = Tabl(19, 0);
            if (ToBool(syntet))
            {
                SqlSorti("t", TOrder, TKumul, 11);
                LineMove(2, 1);
                DruP("w11", "Razem", "", "", fif_w, fif_z, bil_w, bil_z);
            }
            else
            {
                SqlSorti("t", TOrder, TKumul);
                LineMove(2, 1);
                DruP("p11", "Razem", "", "", "", "", "", "Sumy fifo", "", "", "", fif_w, fif_z);
                DruP("p12", "", "", "", "", "", "", "Sumy bilansowe", "", "", "", bil_w, bil_z);
            }
        }
    }
}
