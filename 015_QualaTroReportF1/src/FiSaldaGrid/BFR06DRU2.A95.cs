/*
 * Draws a report page by running a header routine chosen by orientation, then the "NRS" and "STR"
 * texts in Verdana.
 */
using System.Drawing.Drawing2D;

using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU2 : ReportBase
    {
        public void A95()
        {
            // Only orientacja equal to 1 selects NAGLOWEK1; every other value, including 0, uses
            // NAGLOWEK0.
            if (orientacja == 1)
                RunAlgor("NAGLOWEK1", 0);
            else
                RunAlgor("NAGLOWEK0", 0);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 0, 0, 0, 0, 172, 15, 0);

            Draw("STR", "Ta wersja wydruku dostępna tylko w wersji złotowej!", "Verdana", 14, 0, 0, 0, 0, 70, 30, 0);
        }
    }
}
