/*
 * Sets up the layout of the BOURLOP report by calling layout helpers that are in scope for the
 * class (its own or ReportBase's); nothing here reads or computes report data. It first registers
 * a series of Rtf entries, each keyed by a short row string ("x00"–"x04", "p00"–"p04", "p21",
 * "p22"). It then makes a few sheet-wide calls and, last, applies row-level formatting, borders
 * and separator settings to some of those keys. The keys are plain strings shared between the Rtf
 * calls and the row-level calls, so renaming one means renaming it everywhere in this method.
 */
namespace QualaTro.Report.H1.HrNieobecnosci {
    using System.Drawing;
    using QualaTro.Algor;
    public partial class BOURLOP : ReportBase {
        /// <summary>
        /// Overrides ReportBase.Init with a fixed, branch-free sequence of calls, so each run sets
        /// up the same layout. The x rows use DarkSlateGray, CourierNew9 entries and CourierNew10
        /// row fonts. The p rows use Arial8 entries and CourierNew12 row fonts, in Black except for
        /// the red p00. In every Rtf call the first two colours match and the third is White.
        /// Entries under one key are registered in the order written here, so reordering lines
        /// within a key changes the sequence of entries for that row.
        /// </summary>
        public override void Init() {
            // The five x rows each register three entries with the same second arguments ("37X",
            // "5X", "43X") in the same order. Their entries therefore line up from one row to the
            // next. x00 uses Right alignment for all three.
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 matches x00 except that all three entries are Left-aligned.
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 mix alignments per entry (Middle/Left/Right and Middle/Left/Middle).
            // This is the only difference between them and x01 in the Rtf calls.
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose entries all pass false as the fifth argument. Its
            // alignments are Middle, Right, Right.
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 registers fifteen Arial8 Black entries. Its first six second arguments ("4X",
            // "5X", "23X", "3X", "5X", "3X") are the same as those of p22, p00, p01, p02 and p03,
            // so the leading entries stay aligned across these rows.
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "23X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From the seventh entry on, p21 repeats a three-entry pattern three times: two Left
            // entries with false, then one Alignment.None entry with true. p22 instead passes Left
            // and true for all fifteen.
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the first of the three Alignment.None entries in p21. The others are on the
            // 12th and 15th entries.
            Rtf("p21", "6X", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 has the same sequence of second arguments as p21 but uses Left and true
            // throughout. It is therefore the uniform version of the same row shape.
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "23X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 is the only key registered in Red. Its alignments follow p01 and p02 for the
            // first six entries (Middle, Middle, Right, Left, Left, Left), then it uses Middle for
            // the remaining nine. No FormatRow or border call is made for p00 below.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The third entry of p00, p01 and p02 is the only one of the six leading entries
            // aligned Right. In p03 the same position is Middle.
            Rtf("p00", "23X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 shares its first six entries with p00 and p02. Its last nine entries swap the
            // plain second arguments for the braced pattern below.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The text inside the braces has the three-section form of a .NET custom numeric
            // format: positive;negative;zero. Read that way, 12 gives "12", -3 gives "-3", and 0
            // gives a single space, with no leading zeros from the '#' digits. p01 and p02 each
            // use it for nine Middle-aligned entries.
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats p01's fifteen entries exactly, argument for argument. The two rows
            // differ only in the FormatRow and border calls made for them further down.
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "23X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p03 the first five entries pass false and use Middle/Left alignment, while
            // entries six to fifteen pass true and are all Middle. p03 is the only p row using the
            // "8X" and "7X" second arguments.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "23X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 registers three entries with second arguments, followed by eleven with an empty
            // second argument, Alignment.None and false. That makes fourteen p04 entries in all.
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "76X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These eleven calls differ from one another only in position; each passes an empty
            // second argument, Alignment.None and false.
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar, MarginesInit and Skala are called once, after every Rtf entry is registered
            // and before any row-level formatting.
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);
            Skala(1, 100);
            // SeparatorBeforeFirstColumn is passed false for x04 here and for p04 further down.
            // These are the only two keys it is called for.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a colour. Among the x rows, x01 and
            // x04 pass non-zero first and last integers, while x02 and x03 pass identical values
            // (0, 0, 5, 0, 0). x00 gets no FormatRow call.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 gets both a top and a bottom border. BottomBorder takes one more integer than
            // TopBorder.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get no border calls, unlike x01 and x04.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 receives the same BottomBorder arguments as x01 but no TopBorder.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p04 gets only this separator call; no FormatRow or border call follows for it.
            SeparatorBeforeFirstColumn("p04", false);
            // p01, p02 and p03 differ in FormatRow only by their integers: p01 passes 2 first, p02
            // and p03 pass 4, and p03 alone ends with 3, 5 instead of 4, 4.
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 differ only in the second FormatRow argument (2 versus 1). Their later
            // border calls are identical apart from the key.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each p row with a FormatRow call gets a top and a bottom border, all passing 15 as
            // the second integer.
            TopBorder("p01", 0, 15, 2, 4, KnownColor.Black);
            BottomBorder("p01", 0, 15, 1, 4, 0, KnownColor.Black);
            // p02's top border is the only one that starts with 5 and passes 0 as its third
            // integer. Its bottom border also passes 0 there, unlike p01's 1 and p03's 2.
            TopBorder("p02", 5, 15, 0, 4, KnownColor.Black);
            BottomBorder("p02", 0, 15, 0, 4, 0, KnownColor.Black);
            // p03 passes the same values (0, 15, 2, 4) to both its top and bottom border.
            TopBorder("p03", 0, 15, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 15, 2, 4, 0, KnownColor.Black);
            // p21 and p22 pass 2 as their fourth border integer, where p01 to p03 pass 4. This
            // matches their smaller FormatRow values.
            TopBorder("p21", 0, 15, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 15, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 15, 2, 2, KnownColor.Black);
            // This is the last call in Init, and its arguments repeat those for p21. Any row that
            // needs formatting or borders must be added here, with a key that was registered
            // through Rtf above.
            BottomBorder("p22", 0, 15, 2, 2, 0, KnownColor.Black);
        }
    }
}
