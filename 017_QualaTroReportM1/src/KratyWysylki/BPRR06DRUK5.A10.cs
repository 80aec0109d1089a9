/*
 * Draws the "|"-separated parts of t[13] as Verdana text, using one of two layouts chosen by
 * t[10], and skips drawing when t[13] is empty; it then clears maluj in every case.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06DRUK5 : ReportBase
    {
        public void A10()
        {
            // A t[10] of 2 or less selects the three-part layout; any larger value selects the
            // two-part layout.
            if (t[10] <= 2)
            {
                if (!IsEmpty(t[13]))
                {
                    opis = Split(t[13], "|", 0);
                    Draw(
                        "STR",
                        opis,
                        "Verdana",
                        80, 0, 160, 160, 160, 30, 10, 45);
                    opis = Split(t[13], "|", 1);
                    // The three calls differ only in the second-to-last argument: 10, 80 and 150,
                    // which are 70 apart.
                    Draw(
                        "STR",
                        opis,
                        "Verdana",
                        80, 0, 160, 160, 160, 30, 80, 45);
                    opis = Split(t[13], "|", 2);
                    Draw(
                        "STR",
                        opis,
                        "Verdana",
                        80, 0, 160, 160, 160, 30, 150, 45);
                }
            }
            else
            {
                if (!IsEmpty(t[13]))
                {
                    // When top is true y1 is 10, otherwise 158; both calls below receive it.
                    y1 = top == true ? 10 : 158;
                    opis = Split(t[13], "|", 0);
                    Draw(
                        "STR",
                        opis,
                        "Verdana",
                        60, 0, 160, 160, 160, 100, y1, 45);
                    opis = Split(t[13], "|", 1);
                    // This call differs from the previous one only in 30 replacing 100.
                    Draw(
                        "STR",
                        opis,
                        "Verdana",
                        60, 0, 160, 160, 160, 30, y1, 45);
                }
            }
            // maluj is cleared even when nothing was drawn.
            maluj = false;
        }
    }
}
