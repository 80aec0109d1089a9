/*
 * Configures the SR07DRUP report layout by making a series of inherited ReportBase calls keyed by
 * row names. Init first calls Rtf once per entry of each row key, in sequence. It then sets the
 * page-level Rozmiar, MarginesInit and Skala values. Last, it attaches FormatRow, TopBorder and
 * BottomBorder settings to a subset of the same keys. Every argument is a literal, so the method
 * reads no instance state and produces the same sequence of calls each time it runs. The key
 * strings (x00 to x04, p00, p01, P01, p21, p22) are what tie the Rtf entries to the later per-row
 * calls.
 */
namespace QualaTro.Report.B1.ProtokolZgk {
    using QualaTro.Algor;
    using System.Drawing;

    public partial class SR07DRUP : ReportBase {

        /// <summary>
        /// Overrides the base Init and does all its work through inherited helpers, so what each
        /// call stores or draws is decided by ReportBase.
        /// </summary>
        public override void Init() {
            // Each x key gets three Rtf entries in Courier New 10 with the colour arguments
            // DarkSlateGray, DarkSlateGray and White. Within one key the second arguments run 37X,
            // 5X, 43X, so reordering the calls for a key changes which entry receives which
            // argument set.
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 to x03 repeat the x00 entries but vary the alignment per entry; for example, x02
            // aligns its three entries right, left and centre.
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false as the fifth argument, and its alignments
            // run right, centre, centre.
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.TopRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 each get six entries that differ only in the second argument (3X, 33X,
            // 33X, 6X, 6X, 6X), all Arial 10, top-left, with the colour arguments Black, Black and
            // White.
            this.Rtf("p21", "3X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "33X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "33X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "33X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "33X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial10, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses Arial 9 and Red colour arguments, and its second and third entries take 32X
            // where p21, p22, p01 and P01 use 33X.
            this.Rtf("p00", "3X", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "32X", Fonts.Arial9, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "32X", Fonts.Arial9, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The last three p00 entries pass Alignment.None rather than one of the top
            // alignments.
            this.Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "33X", Fonts.Arial10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "33X", Fonts.Arial10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last three entries of p01 and P01 take a braced format string instead of an nX
            // value. It has three semicolon-separated sections for positive, negative and zero,
            // and the zero section is a single space. If it is applied as a .NET custom numeric
            // format, a zero value prints blank.
            this.Rtf("p01", "{### ##0.00;-### ##0.00; }", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{### ##0.00;-### ##0.00; }", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{### ##0.00;-### ##0.00; }", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats p01 entry for entry; Init configures it separately, and the two keys'
            // FormatRow calls differ only in the first numeric argument (1 for p01, 0 for P01).
            this.Rtf("P01", "3X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "33X", Fonts.Arial10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "33X", Fonts.Arial10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ##0.00;-### ##0.00; }", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ##0.00;-### ##0.00; }", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "{### ##0.00;-### ##0.00; }", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page-level settings come after all row entries: Rozmiar gets 0, 0 and MarginesInit
            // gets 1, 5, 5, 2.
            this.Rozmiar(0, 0);
            this.MarginesInit(1, 5, 5, 2);
            // 0x00000064 is the hexadecimal literal for 100, so Skala is called with 1 and 100.
            this.Skala(1, 0x00000064);
            // x04 is the only key that receives a SeparatorBeforeFirstColumn call here, with
            // false.
            this.SeparatorBeforeFirstColumn("x04", false);
            // Of the x keys, x01 to x04 get FormatRow with Courier New 10 and DarkSlateGray, while
            // x00 gets none. Only x01 and x04 also get borders, and both of their BottomBorder
            // calls pass 0, 3, 1, 2, 0.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p01, P01, p21 and p22 get FormatRow with Courier New 12, a different font argument
            // from the Arial 10 given in their Rtf entries. p00 gets no FormatRow or border call
            // at all.
            this.FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p21", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // Each of the four formatted p keys gets the same pair of Black borders: a top border
            // with 0, 6, 0, 4 and a bottom border with 0, 6, 1, 4, 0.
            this.TopBorder("p01", 0, 6, 0, 4, KnownColor.Black);
            this.BottomBorder("p01", 0, 6, 1, 4, 0, KnownColor.Black);
            this.TopBorder("P01", 0, 6, 0, 4, KnownColor.Black);
            this.BottomBorder("P01", 0, 6, 1, 4, 0, KnownColor.Black);
            this.TopBorder("p21", 0, 6, 0, 4, KnownColor.Black);
            this.BottomBorder("p21", 0, 6, 1, 4, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 6, 0, 4, KnownColor.Black);
            this.BottomBorder("p22", 0, 6, 1, 4, 0, KnownColor.Black);
        }
    }
}
