/*
 * Sets up a report layout and draws its page body, with the vertical position p shared between the
 * methods. Init registers cell formats under row keys p00 to p05, then applies margins, row
 * settings and top and bottom borders to those same keys. A15 opens a new page with NowaStrona and
 * resets p. A19 then draws rows downward from wherever p stands.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracyP
{
    public partial class SWIADPRACYPF : ReportBase
    {
        /// <summary>
        /// Resets the shared position p to 55 right after starting a page, so a following A19 draws
        /// its first row at 60.
        /// </summary>
        public void A15()
        {
            NowaStrona();
            p = 55;
        }

        public void A19()
        {
            // Runs linie times; a zero or negative linie draws nothing and leaves p unchanged.
            // Example: p = 55 and linie = 3 draws at 60, 65 and 70, leaving p at 70.
            for (int i = 1; i <= linie; i++)
            {
                // p is raised before each Draw, so no row lands on the starting position, and p
                // keeps its last value for whatever draws next.
                p += 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
            }
        }

        public override void Init()
        {
            // p00 gets a single cell, red and left-aligned, unlike every other key, which uses
            // black.
            Rtf("p00", "90X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The five p01 calls pass identical arguments, so only their order tells these cells
            // apart; the same holds within p02 and p03.
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p04 and p05 the first cell is a text cell and the next four carry a numeric
            // pattern.
            Rtf("p04", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The pattern has three semicolon-separated sections in the positive;negative;zero
            // layout, with a single space as the zero section.
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 repeats the p04 layout in bold, but its first cell is left-aligned and uses 16X
            // instead of 17X.
            Rtf("p05", "16X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);

            // Every later call here addresses cells by the keys registered above, so a key added
            // or renamed in the Rtf calls must change here too.
            MarginesInit(2, 0, 5, 2);
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p03, p04 and p05 share all row settings except the first number, which is 1 for p03
            // and 4 for the other two.
            FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            // Each key gets a matching TopBorder and BottomBorder pair. p02 passes 0 in the second
            // argument where the other keys pass 5.
            TopBorder("p01", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 0, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 0, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p03", 0, 5, 2, 4, 0, KnownColor.Black);
            TopBorder("p04", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p04", 0, 5, 2, 4, 0, KnownColor.Black);
            TopBorder("p05", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p05", 0, 5, 2, 4, 0, KnownColor.Black);
        }
    }
}
