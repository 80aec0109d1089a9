/*
 * Init takes no parameters and builds the report's layout in one pass, all through calls inherited
 * from ReportBase. It first registers cells with Rtf under string keys, then makes the
 * MarginesInit, Orientacja and Skala calls, and then sets row formatting, borders and separators
 * for those same keys. Each Rtf call passes a key, a pattern string, a font, an alignment, a
 * boolean and three colors. Calls for one key sit together, so their order within that key is the
 * only thing that tells the identical calls apart. The five x keys get three cells each in
 * DarkSlateGray, and the eight p keys get thirteen each in Black.
 */
namespace QualaTro.Report.F1.RozCzasowe
{
    using QualaTro.Algor;
    using System.Drawing;

    /// <summary>Zestawienie punktów czasowych</summary>
    public partial class STRCZASOWE0 : QualaTro.Algor.ReportBase
    {
        /// <summary>Specyficzna inicjalizacja indywidualna - klasa STRCZASOWE0</summary>
        public override void Init()
        {
            // The x00 group opens the three-cell x keys. Every x key repeats the same three
            // patterns, 37X, 5X and 43X, in that order, with Tahoma10 and the DarkSlateGray,
            // DarkSlateGray, White color triple. The keys differ only in alignment and in the
            // boolean. In x00 all three cells are centered.
            this.Rtf("x00", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the x00 patterns but aligns all three cells right. It is also the only x
            // key that later gets both a TopBorder and a BottomBorder call.
            this.Rtf("x01", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments, in the order left, right, center. It is the only x key whose
            // third cell is centered while its first is not.
            this.Rtf("x02", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third cell, which is aligned left instead of
            // centered.
            this.Rtf("x03", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose boolean is false in all three calls. In x00 to x03 it is
            // true throughout. x04 is also the x key named later in SeparatorBeforeFirstColumn and
            // in a lone BottomBorder.
            this.Rtf("x04", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 is the first thirteen-cell key and the only one set entirely in Tahoma8. Its
            // first two cells pass false and the other eleven pass true. Like x00, it gets no
            // FormatRow or border call later, only a SeparatorBeforeFirstColumn.
            this.Rtf("p00", "15X", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "27X", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "5X", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eight identical unsigned numeric patterns fill the last eight cells of p00. "######
            // ###.##" has 11 digit placeholders, 9 before the point and 2 after. This is fewer
            // than the "###### ### ###.##" used for the same eight positions in p04, which has 14.
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "###### ###.##", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 uses Tahoma9 and five text patterns, 13X, 11X, 8X, 8X and 6X. Only its first
            // cell is aligned left with the boolean false; the rest are aligned right with true.
            this.Rtf("p01", "13X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "11X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These eight p01 numeric cells share "#### ### ###.##", which has 4+3+3+2 = 12 digit
            // placeholders. That is one more than p00's 11 and two fewer than the 14 in p04 and in
            // the brace patterns.
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats the p01 patterns, fonts and numeric cells exactly. The only differences
            // are that its first two cells are aligned right instead of left and center, and every
            // boolean is true. p02 also later gets FormatRow and border numbers almost identical
            // to p01's.
            this.Rtf("p02", "13X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "11X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "8X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "8X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The same eight numeric patterns as p01, all right-aligned with the boolean true.
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ###.##", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 mixes two sizes: Tahoma8 for the 14X cell and the two date-like patterns,
            // Tahoma9 for the rest. Only two patterns in the method end in Z: 22Z here and 43Z in
            // p13.
            this.Rtf("p03", "14X", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "22Z", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Two identical "Add.MM.yyyy" cells, aligned left with the boolean false. p13
            // registers the same pattern twice at the same positions, but in Tahoma9 and aligned
            // right.
            this.Rtf("p03", "Add.MM.yyyy", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", QualaTro.Algor.Fonts.Tahoma8, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "#####" has five placeholders. p13 has "########", with eight, at the same fifth
            // position.
            this.Rtf("p03", "#####", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first numeric cell of p03 is narrower than the seven after it. "#### ### ##0.00"
            // has 4+3+3+2 = 12 placeholders, while "###### ### ##0.00" has 14. The pattern has
            // three parts split by semicolons: an unsigned one, one with a leading minus sign, and
            // a third that is a single space.
            this.Rtf("p03", "{#### ### ##0.00;-#### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The remaining seven p03 numeric cells share the wider brace pattern. All eight
            // numeric cells in p03 are aligned left, unlike the right-aligned numeric cells of p01
            // and p02.
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p13 opens with its only two bold cells, 13X in Tahoma9Bold and 43Z in Tahoma8Bold.
            // Its first four cells pass false and the rest pass true.
            this.Rtf("p13", "13X", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "43Z", QualaTro.Algor.Fonts.Tahoma8Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These date-like cells mirror p03's pair but are aligned right and set in Tahoma9.
            this.Rtf("p13", "Add.MM.yyyy", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "Add.MM.yyyy", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifth p13 cell is centered with eight placeholders.
            this.Rtf("p13", "########", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eight p13 numeric cells are all the 14-placeholder brace pattern. Unlike p03,
            // they have no narrower first cell.
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 is set entirely in Tahoma10Bold and centered, the largest font among the p keys.
            // The first five patterns are 11X, 11X, 8X, 8X and 8X, a sequence shared with p09,
            // while p16 starts with 12X.
            this.Rtf("p04", "11X", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "11X", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "8X", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "8X", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "8X", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eight unsigned "###### ### ###.##" cells, with 14 placeholders. Unlike the brace
            // patterns, these have no zero placeholder and no separate negative or blank part.
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This last p04 cell is the only one of the thirteen that passes true. Every other p04
            // call passes false.
            this.Rtf("p04", "###### ### ###.##", QualaTro.Algor.Fonts.Tahoma10Bold, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p09 uses Tahoma9Bold throughout. The booleans are false for the first four cells and
            // become true from the fifth 8X cell onward.
            this.Rtf("p09", "11X", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "11X", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "8X", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "8X", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "8X", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eight bold brace-pattern cells aligned left. They match p13's numeric cells except
            // for the bold font.
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p16 is the only p key whose thirteen booleans are all false. It is in plain Tahoma9,
            // and its first pattern is 12X instead of 11X.
            this.Rtf("p16", "12X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "11X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "8X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "8X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "8X", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric cells of p16 reuse the same brace pattern as p09 and p13, aligned left,
            // but with the boolean false.
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p16", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Tahoma9, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three settings calls come after every Rtf call and before any FormatRow call.
            // Their numeric arguments are passed through as they stand.
            this.MarginesInit(1, 5, 5, 2);
            this.Orientacja(true);
            this.Skala(1, 90);
            // x04 is one of three keys given SeparatorBeforeFirstColumn, each time with false. The
            // other two are p00 and p16.
            this.SeparatorBeforeFirstColumn("x04", false);
            // Each FormatRow takes a key, five integers, a font and a color. For x keys the font
            // is CourierNew10 and the color is DarkSlateGray, the same color as those keys' cells.
            // x01 passes 4, 0, 5, 4, 2.
            this.FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The 3 here equals the number of Rtf cells registered for each x key. BottomBorder
            // takes one more integer than TopBorder, and that integer is 0 in every call in this
            // method.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical formatting: every integer is zero except the third, which
            // is 5. They get no border calls. The value 5 appears as the third integer for every x
            // key, while every p key passes 0 there.
            this.FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 in its first and last integers, 1 and 2. Its bottom
            // border repeats the numbers of x01's bottom border, and it gets no top border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p00 and p16 both get the separator call with false, but only p16 also gets FormatRow
            // and borders.
            this.SeparatorBeforeFirstColumn("p00", false);
            this.SeparatorBeforeFirstColumn("p16", false);
            // Every p key except p00 gets a FormatRow with CourierNew12 and Black. The first
            // integer runs 2, 1, 0, 0, 4, 1, 4 across p01, p02, p03, p04, p09, p13 and p16, and
            // the last two are larger for p04, p09 and p13.
            this.FormatRow("p01", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 0, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 0, 0, 0, 6, 3, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p09", 4, 0, 0, 8, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p13", 1, 0, 0, 6, 3, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p16", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            // The 13 in every p border call equals the thirteen Rtf cells registered for each p
            // key, just as 3 matches the x keys.
            this.TopBorder("p01", 0, 13, 1, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 13, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 13, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 13, 1, 2, 0, KnownColor.Black);
            // p03 is the only key whose border calls pass 0 as the fourth argument. Every other
            // key passes 1 there.
            this.TopBorder("p03", 0, 13, 0, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 13, 0, 2, 0, KnownColor.Black);
            // p04, p09 and p13 use larger fifth arguments for the top border, 6, 7 and 6, while
            // their bottom borders all pass 3. These match the larger last two FormatRow integers
            // given to the same keys.
            this.TopBorder("p04", 0, 13, 1, 6, KnownColor.Black);
            this.BottomBorder("p04", 0, 13, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p09", 0, 13, 1, 7, KnownColor.Black);
            this.BottomBorder("p09", 0, 13, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p13", 0, 13, 1, 6, KnownColor.Black);
            this.BottomBorder("p13", 0, 13, 1, 3, 0, KnownColor.Black);
            // p16 uses the same border numbers as p01 and p02, and it is the last key configured.
            this.TopBorder("p16", 0, 13, 1, 2, KnownColor.Black);
            this.BottomBorder("p16", 0, 13, 1, 2, 0, KnownColor.Black);
        }
    }
}
