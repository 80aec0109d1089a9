/*
 * Init configures the FASR01 report's layout using only literal arguments, so each run produces
 * the same settings. It passes them to helpers inherited from ReportBase. It first makes Rtf calls
 * grouped under the string keys x00–x04, p21, p22 and p00–p03. Each call carries a width or format
 * string, a font, an alignment, a flag and three colours. It then sets margins and scale, and
 * finishes with FormatRow, TopBorder and BottomBorder calls that name a subset of those keys. The
 * same key strings appear in both stages, so a key has to be renamed everywhere it occurs.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan {
    public partial class FASR01 : ReportBase {
        /// <summary>
        /// This is the only member in this part of the class, and it keeps no fields of its own;
        /// every effect goes through the ReportBase calls below.
        /// </summary>
        public override void Init() {
            // Keys x00 to x04 each get three entries, with width strings 37X, 5X and 43X in that
            // order, font CourierNew10 and DarkSlateGray, DarkSlateGray and White colours.
            // Alignment varies by key: x00 is all left, x01 all centred, x02 right/centre/left,
            // and x03 and x04 mix right, centre and left.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 passes false for the flag on all three entries, while x00 to x03 pass true.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 get identical nine-entry lists: Verdana9, centred, black/black/white,
            // with widths 1X, 18X, 2X, 6X, four times 16X, then 15X.
            Rtf("p21", "1X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "18X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 has nine centred Arial8 entries. It gets no FormatRow or border call later in
            // this method.
            Rtf("p00", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "23X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01, p02 and p03 share one shape: four text widths followed by five format strings.
            // They differ only where noted: p02 uses Navy in place of Black, and p03 uses
            // Arial8Bold.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces is a three-section numeric pattern, positive;negative;zero,
            // written as a .NET custom format. Here the positive section ends in .## and keeps at
            // most two decimals, while the negative section ends in .00 and always keeps two. A
            // single space stands in for zero. For example, 2.5 shows as "2.5", -2.5 as "-2.50",
            // and 0 as a blank cell. The same five patterns repeat in the same order for p02 and
            // p03.
            Rtf("p01", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This third numeric column uses .## in both sections, so -2.5 shows as "-2.5" rather
            // than "-2.50". The fourth and fifth columns use .00 in both sections and always show
            // two decimals.
            Rtf("p01", "{######## ### ##0.##;-######## ### ##0.##; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "2X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "23X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.##;-######## ### ##0.##; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            // p03's second width string is 22X, where p01 and p02 use 23X. Its second and third
            // entries pass false for the flag, while p01 and p02 pass true throughout.
            Rtf("p03", "2X", Fonts.Arial8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.##;-######## ### ##0.##; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Margins and scale are set only after every Rtf group above has been given.
            MarginesInit(0, 5, 5, 2);
            Skala(100, 98);
            // x04 is the only key passed to SeparatorBeforeFirstColumn, with the flag false. The x
            // rows' FormatRow calls all use CourierNew10 and DarkSlateGray, matching their Rtf
            // entries.
            SeparatorBeforeFirstColumn("x04", false);
            // x01's top and bottom borders are set here, while x02 and x03 get FormatRow calls but
            // no borders.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // The p rows pass CourierNew12 to FormatRow even though their Rtf entries use Arial8,
            // Arial8Bold or Verdana9. p03 passes 4 wherever p01 and p02 pass 2.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The second border argument is 9 for most p-row borders. It is 0 only on p01's top,
            // p21's bottom and p22's top, so the join between p21 and p22 and the top of p01
            // differ from the other edges.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);

            TopBorder("p02", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 9, 0, 2, 0, KnownColor.Black);

            // p03's borders pass 2 and 4 where p02 passes 0 and 2, matching p03's larger FormatRow
            // values.
            TopBorder("p03", 0, 9, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 9, 2, 4, 0, KnownColor.Black);

            TopBorder("p21", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);

            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            // p22's bottom border passes 2 as its third argument, unlike p21 and p22's other
            // borders, which pass 0.
            BottomBorder("p22", 0, 9, 2, 2, 0, KnownColor.Black);
        }
    }
}
