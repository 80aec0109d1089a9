/*
 * Prints a totals row with a fixed caption and four t1 values under layout d01, then steps back
 * one line and prints an empty p01 row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DOWKSIEG : ReportBase
    {
        /// <summary>
        /// Wartość i ilość dowodów ksiegowych 
        /// </summary>
        public void A31()
        {
            // Totale
            DruP("d01", "", "", "RAZEM OBROTY ROCZNE", "",
                t1[1],
                "", "", "",
                t1[2],
                t1[3],
                "", "",
                t1[8]);

            // The -1 offset positions the empty p01 row relative to the d01 totals row just
            // printed.
            LineMove(-1, "p01");
            DruP("p01", "", "", "", "", "", "", "", "", "", "", "", "");
        }
    }
}
