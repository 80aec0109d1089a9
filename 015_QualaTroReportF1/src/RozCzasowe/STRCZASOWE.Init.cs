/*
 * Sets up the layout of the STRCZASOWE report by overriding Init. It uses only calls inherited
 * from ReportBase, each with literal arguments, so the result never depends on report data. The
 * first 133 calls go to Rtf and are grouped by a string key. Five keys starting with x share
 * DarkSlateGray colors, and eight keys starting with p use Red or Black. Then come one call each
 * to MarginesInit, Orientacja and Skala, followed by FormatRow, SeparatorBeforeFirstColumn,
 * TopBorder and BottomBorder calls that name those same keys again; every key named in those later
 * calls was already passed to Rtf above.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozCzasowe
{
    public partial class STRCZASOWE : ReportBase
    {
        /// <summary>
        /// Takes no parameters and returns nothing; the whole method is a fixed sequence of
        /// inherited calls. Keys are not in sorted order: p13 comes between p03 and p04, and p09
        /// and p16 follow p04. Several Rtf calls are exact duplicates, so within a run only the
        /// position of a call tells it apart from its copies.
        /// </summary>
        public override void Init()
        {
            // The x00 run has three calls with patterns 37X, 5X and 43X, all Tahoma10 and Middle,
            // with the flag true. The same three patterns recur in the same order for x01 to x04.
            // Font, colors and pattern stay fixed across the x keys, and only alignment and the
            // flag change between them.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Middle, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Middle, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Middle, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x01 repeats x00 with every alignment switched to Center; the flag stays true. x01 is
            // also the only x key given both a TopBorder and a BottomBorder further down.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x02 mixes alignments by position: End for 37X, Center for 5X and Middle for 43X. It
            // receives a FormatRow below but no border call.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.End, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Middle, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x03 differs from x02 only in its third entry, which is End instead of Middle. Like
            // x02 it gets a FormatRow below and no border.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.End, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.End, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x04 is the only x key whose flag is false for all three entries. Further down it is
            // also the only x key passed to SeparatorBeforeFirstColumn, and it gets a BottomBorder
            // without a TopBorder.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.End, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Middle, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Middle, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // The p00 run is the only Rtf group in Red and the only p group set entirely in
            // Tahoma7. It has 14 entries, one fewer than most p keys. Its first two entries, 19X
            // and 27X, have the flag false, and all the rest true. Further down, p00 receives no
            // FormatRow and no borders, only SeparatorBeforeFirstColumn.
            Rtf("p00", "19X", Fonts.Tahoma7, Alignment.Middle, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "27X", Fonts.Tahoma7, Alignment.Middle, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // This call and the next are identical, as are the two 5X calls after them; removing
            // either copy leaves p00 with 13 calls instead of 14.
            Rtf("p00", "9X", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "5X", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "5X", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Eight identical calls close p00, each with the pattern ###### ###.## and the flag
            // true, following the six patterns ending in X above.
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ###.##", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 opens with 13X in End alignment and the flag false. It is the only p01 entry
            // with false, and all its other entries are Center.
            Rtf("p01", "13X", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The patterns 11X, 8X, 8X, 6X, 5X appear in this order in both p01 and p02. p04, p09
            // and p16 instead have 8X three times and no 6X in the corresponding places.
            Rtf("p01", "11X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "5X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Nine identical calls with #### ### ###.## bring p01 to 15 entries, the same total as
            // p02, p04, p09, p13 and p16.
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 is p01 with its first entry changed to Center and the flag true, so every p02
            // entry is Center and true. Its FormatRow below differs from the p01 one only in the
            // first integer, 1 instead of 2, and its border calls match those of p01.
            Rtf("p02", "13X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "11X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "8X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "8X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "5X", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "#### ### ###.##", Fonts.Tahoma8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 mixes Tahoma7 and Tahoma8 without bold. 14X and the two Add.MM.yyyy entries use
            // Tahoma7, and everything else uses Tahoma8.
            Rtf("p03", "14X", Fonts.Tahoma7, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The pattern 22Z ends in Z, as does only the 43Z in the second position of p13; every
            // other short pattern in this method ends in X.
            Rtf("p03", "22Z", Fonts.Tahoma8, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // These two identical Add.MM.yyyy entries are the only p03 entries with the flag
            // false. p13 carries the same pattern pair in its third and fourth positions, but with
            // Center alignment and in Tahoma8.
            Rtf("p03", "Add.MM.yyyy", Fonts.Tahoma7, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Tahoma7, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // From here on every p03 entry is Tahoma8, End and flag true. The pattern ##### is
            // shorter than the ######## in the same fifth position of p13.
            Rtf("p03", "#####", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "5X", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The first two brace-wrapped patterns have three semicolon-separated sections with a
            // narrower leading group than the six that follow. In each of them the third section
            // is a single space. The whole pattern, braces included, is passed as one string.
            Rtf("p03", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Six copies of the wider pattern complete p03 at 14 entries. p03 therefore has one
            // entry fewer than p13, even though both receive TopBorder and BottomBorder with the
            // same second value, 15.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p13 uses bold fonts only for 13X, 43Z and 5X, in Tahoma8Bold, Tahoma7Bold and
            // Tahoma8Bold. Its flag is false for the first four entries and true for the rest.
            Rtf("p13", "13X", Fonts.Tahoma8Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "43Z", Fonts.Tahoma7Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "Add.MM.yyyy", Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "Add.MM.yyyy", Fonts.Tahoma8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // ######## is Middle-aligned, while the entry before it is Center and the entry after
            // it is End.
            Rtf("p13", "########", Fonts.Tahoma8, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "5X", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Nine copies of the three-section pattern finish p13. It is the same string used for
            // the last six p03 entries and for all the brace-wrapped entries of p09 and p16.
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 is the only key set in Tahoma9Bold, and every one of its entries is Middle.
            Rtf("p04", "11X", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "11X", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "8X", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "8X", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "8X", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "5X", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Nine copies of ###### ### ###.## follow. Unlike the p09 and p16 numeric patterns,
            // this one has no braces and no semicolon sections.
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Only this last p04 entry has the flag true; the fourteen before it are false.
            Rtf("p04", "###### ### ###.##", Fonts.Tahoma9Bold, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p09 repeats the first six p04 patterns, 11X, 11X, 8X, 8X, 8X and 5X, but in
            // Tahoma8Bold.
            Rtf("p09", "11X", Fonts.Tahoma8Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "11X", Fonts.Tahoma8Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "8X", Fonts.Tahoma8Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "8X", Fonts.Tahoma8Bold, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The flag switches to true here, at the third 8X, and stays true for the rest of p09.
            Rtf("p09", "8X", Fonts.Tahoma8Bold, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "5X", Fonts.Tahoma8Bold, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The brace-wrapped entries here are End-aligned, while the X entries above are
            // Middle.
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.End, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p16 and x04 are the only keys in which every entry has the flag false. p16 starts
            // with 12X where p04 and p09 start with 11X.
            Rtf("p16", "12X", Fonts.Tahoma8, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "11X", Fonts.Tahoma8, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "8X", Fonts.Tahoma8, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "8X", Fonts.Tahoma8, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "8X", Fonts.Tahoma8, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "5X", Fonts.Tahoma8, Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Uses the same three-section pattern and End alignment as p09, but in regular Tahoma8
            // instead of bold.
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.End, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


            // Page-level settings follow the Rtf runs as three single calls with literal values.
            // MarginesInit takes four integers, Orientacja a boolean and Skala two integers, and
            // no later call in this method refers to them.
            MarginesInit(1, 5, 5, 2);

            Orientacja(true);

            Skala(1, 90);

            // SeparatorBeforeFirstColumn is called with false for only three keys: x04, p00 and
            // p16. No other key is passed to it here.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow for the x keys always pairs CourierNew10 with DarkSlateGray, the same
            // color their Rtf calls use. The third integer is 5 for every x key and 0 for every p
            // key. x00 gets no FormatRow.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x01 gets TopBorder and BottomBorder calls whose second value is 3. That equals the
            // number of Rtf entries for each x key, just as 15 in the p border calls equals the
            // entry count of p01.
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            // BottomBorder takes one more integer than TopBorder, and that last integer is 0 in
            // every BottomBorder call in this method.
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow arguments, with 0 for every integer except the
            // third.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);

            // x04 differs from x02 and x03 only in the first and fifth integers, 1 and 2.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x04 has a bottom border but, unlike x01, no top border. Its arguments match the x01
            // BottomBorder exactly.
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p16", false);
            // Every p key except p00 gets a FormatRow with CourierNew12, Black and 0 for the
            // second and third integers; only the first, fourth and fifth integers vary.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p04 and p13 share 6 and 3 as their fourth and fifth integers. These match their
            // TopBorder fourth value of 6 and BottomBorder fourth value of 3.
            FormatRow("p04", 0, 0, 0, 6, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p09 has the largest fourth and fifth values among the p FormatRow calls, 8 and 4.
            FormatRow("p09", 4, 0, 0, 8, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p13", 1, 0, 0, 6, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p16 shares 4 as its first integer with p09, but uses the smaller 2 and 2 of p01 to
            // p03 for the fourth and fifth.
            FormatRow("p16", 4, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Border calls come in top and bottom pairs for each p key except p00, in the listed
            // order, all Black and with 15 as the second value.
            TopBorder("p01", 0, 15, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 15, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 15, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 15, 1, 2, 0, System.Drawing.KnownColor.Black);
            // p03 is the only key whose borders pass 0 as the third value; every other border call
            // in this method passes 1.
            TopBorder("p03", 0, 15, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 15, 0, 2, 0, System.Drawing.KnownColor.Black);
            // For p04 the TopBorder fourth value, 6, is larger than the BottomBorder fourth value,
            // 3. The same holds for p09 (7 and 3) and p13 (6 and 3), while for p01, p02, p03 and
            // p16 both values are 2.
            TopBorder("p04", 0, 15, 1, 6, System.Drawing.KnownColor.Black);
            BottomBorder("p04", 0, 15, 1, 3, 0, System.Drawing.KnownColor.Black);
            // p09 has the largest TopBorder fourth value, 7, one less than the 8 in its FormatRow.
            TopBorder("p09", 0, 15, 1, 7, System.Drawing.KnownColor.Black);
            BottomBorder("p09", 0, 15, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p13", 0, 15, 1, 6, System.Drawing.KnownColor.Black);
            BottomBorder("p13", 0, 15, 1, 3, 0, System.Drawing.KnownColor.Black);
            // The p16 border calls match those of p01 and p02 exactly, and this pair ends Init.
            TopBorder("p16", 0, 15, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p16", 0, 15, 1, 2, 0, System.Drawing.KnownColor.Black);
        }
    }
}
