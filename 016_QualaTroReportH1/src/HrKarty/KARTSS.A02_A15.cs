/*
 * Prints a boxed "Razem" row showing the running sum, then clears the per-group state; A15 starts
 * a new page and resets the drawing position.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrKarty
{
    public partial class KARTSS : ReportBase
    {
        public void A02()
        {
            Draw("REC", 35, x, 60, 7, 0, 0, 0, 1);
            Draw("STR", "Razem", "Verdana", 10, 1, 0, 0, 0, 40, x + 2, 0);
            Draw("REC", 95, x, 25, 7, 0, 0, 0, 1);
            Draw("STR", Format(suma, "### ### ##0.00;-#### ### ##0.00;0.00"), "Verdana", 10, 1, 0, 0, 0, 120, x + 2, 0, 1);
            ns += 1;
            // Zeroed after printing so the next group accumulates its own sum.
            suma = 0; lp = 0;
            PartAdd();
        }

        public void A15()
        {
            NowaStrona();
            // Resets x, the second coordinate that Draw receives.
            x = 55;
        }
    }
}
