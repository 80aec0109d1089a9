/*
 * Draws the first three "|"-separated fields of t[13] with identical Draw settings, differing only
 * in one argument: 10, 80 and 150.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06DRUK : ReportBase
    {
        public void A10()
        {
            s = "|";


            // An empty t[13] draws nothing; otherwise "A|B|C" draws A, B and C.
            if (!IsEmpty(t[13]))
            {
                opis = Split(t[13], "|", 0);

                Draw("STR", opis, "Verdana", 80, 0, 160, 160, 160, 30, 10, 45);

                opis = Split(t[13], "|", 1);

                Draw("STR", opis, "Verdana", 80, 0, 160, 160, 160, 30, 80, 45);

                opis = Split(t[13], "|", 2);

                Draw("STR", opis, "Verdana", 80, 0, 160, 160, 160, 30, 150, 45);
            }

            // Reset on every call, whether or not anything was drawn.
            maluj = false;
        }
    }
}
