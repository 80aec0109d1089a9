/*
 * Sets up this report's layout by registering column definitions for a set of row kinds and then
 * applying page, row and border formatting to some of them. Each row kind is a short string key.
 * Rtf is called once per column, in sequence, with a width or type code, a font, alignment flags,
 * a flag and three colours. The calls after the Rtf blocks name the same keys again, so a key must
 * match exactly, letter case included. The method returns nothing, and every effect goes through
 * ReportBase members.
 */
using System.Drawing;
using QualaTro.Algor;
using static QualaTro.Algor.Alignment;
using static QualaTro.Algor.Fonts;

namespace QualaTro.Report.F1.ZaMelvetec {
    public partial class GVZR01: ReportBase {
        /// <summary>
        /// Overrides the ReportBase hook and only calls base members. All Rtf registrations come
        /// first and all FormatRow, separator and border calls come after, so every key is
        /// registered earlier in this method than any formatting call that names it. Moving a
        /// formatting call above its Rtf block would break that order.
        /// </summary>
        public override void Init() {
            // Naglowek
            base.Rtf("x00","37X",CourierNew10,North|Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            // Every x row has three columns whose codes 37X, 5X and 43X add up to 85. Each x row
            // repeats that split, and only the per-column alignment changes, plus the flag in x04.
            base.Rtf("x00","5X",CourierNew10,North|Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x00","43X",CourierNew10,North|Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            
            // In x01 all three columns are West-aligned. In x00 they are all Middle.
            base.Rtf("x01","37X",CourierNew10,North|West,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x01","5X",CourierNew10,North|West,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x01","43X",CourierNew10,North|West,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            
            // Alignment is set per column, not per row. Here the three columns are East, West and
            // Middle, so changing one column's flags does not affect the others.
            base.Rtf("x02","37X",CourierNew10,North|East,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x02","5X",CourierNew10,North|West,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x02","43X",CourierNew10,North|Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            
            // x03 matches x02 except for the last column, which is East rather than Middle.
            base.Rtf("x03","37X",CourierNew10,North|East,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x03","5X",CourierNew10,North|West,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x03","43X",CourierNew10,North|East,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // x04 is the only x row that passes false for the flag, in all three of its columns.
            // Later in this method it also gets SeparatorBeforeFirstColumn with false and a bottom
            // border.
            base.Rtf("x04","37X",CourierNew10,North|East,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x04","5X",CourierNew10,North|Middle,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            base.Rtf("x04","43X",CourierNew10,North|Middle,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // Numer RBH
            base.Rtf("n00","7X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // n00 has fourteen columns whose numeric widths add up to 171:
            // 7+4+8+31+18+8+3+8+11+4+11+10+38+10. The same fourteen numbers, in the same
            // positions, recur in n01, n02, p00 and P00. The p and P rows swap X for Y at the 31
            // and 38 positions, and some of them put format strings in place of the 11, 11 and 10
            // columns.
            base.Rtf("n00","4X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The third column passes North alone, with no horizontal flag. Its neighbours use
            // North|West, and n01 and n02 use North|West in this position.
            base.Rtf("n00","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","31X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","18X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","8X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","3X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","8X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","11X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","4X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","11X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","10X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","38X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("n00","10X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // n01 and n02 are identical column for column. They differ from n00 only in using Navy
            // instead of Black and in the third column's alignment.
            base.Rtf("n01","7X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","4X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","8X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","31X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","18X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","8X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","3X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","8X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","11X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","4X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","11X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","10X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","38X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n01","10X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);

            base.Rtf("n02","7X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","4X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","8X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","31X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","18X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","8X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","3X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","8X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","11X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","4X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","11X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","10X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","38X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);
            base.Rtf("n02","10X",Arial9,North|West,true,KnownColor.Navy,KnownColor.Navy,KnownColor.White);

            // Pismo ksiegowe
            base.Rtf("p00","7X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p00 keeps n00's widths but uses 31Y and 38Y in place of 31X and 38X. The 18 column
            // is Middle, and the 11, 11 and 10 columns are East-aligned.
            base.Rtf("p00","4X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The Y code at this position recurs in every p and P row, while the n rows use 31X
            // here.
            base.Rtf("p00","31Y",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","18X",Arial9,North|Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","3X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","11X",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","4X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","11X",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","10X",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","38Y",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p00","10X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            base.Rtf("p01","7X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","4X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","8X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // In p01 both the 31 and 18 columns use Y codes and are Middle-aligned. p00 uses 18X
            // at this position.
            base.Rtf("p01","31Y",Arial9,North|Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","18Y",Arial9,North|Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","3X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The text inside the braces follows .NET custom numeric format syntax with positive,
            // negative and zero sections. The spaces are literal characters, so 1234567.5 renders
            // with spaced thousands groups as 1 234 567.50. A value of -42 renders as -42.00, and
            // zero renders as a single space, so zero amounts appear blank.
            base.Rtf("p01","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","4X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // This is the same pattern as the earlier format column. Format strings occupy
            // zero-based positions 8, 10 and 11, where p00 has 11X, 11X and 10X.
            base.Rtf("p01","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","38Y",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("p01","10X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // p02 switches to Blue. It passes false for the flag on its first six columns and on
            // the 34Y column, and true on the rest.
            base.Rtf("p02","7X",Arial9,North|West,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","4X",Arial9,North|West,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","8X",Arial9,North|West,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","31Y",Arial9,North|Middle,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","18X",Arial9,North|Middle,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","8X",Arial9,North,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","3X",Arial9,North|West,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","8X",Arial9,North,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            // The double-hash variant has eleven integer digit placeholders instead of ten, so
            // 12345678901.5 renders as 12 345 678 901.50. .NET places any further leading digits
            // at the leftmost placeholder instead of dropping them.
            base.Rtf("p02","{## ### ### ##0.00;-## ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","4X",Arial9,North,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","{## ### ### ##0.00;-## ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","{## ### ### ##0.00;-## ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            // The Y code at this position varies by row: 38Y in p00, p01, P00 and P01, 34Y in p02
            // and p03, 37Y in P02 and 35Y in P03.
            base.Rtf("p02","34Y",Arial9,North|Middle,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("p02","10X",Arial9,North|West,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);

            // p03 uses Red and the single-hash amount pattern from p01. Every one of its columns
            // passes true for the flag.
            base.Rtf("p03","7X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","4X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","8X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","31Y",Arial9,North|Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","18X",Arial9,North|Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","8X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","3X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","8X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","4X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","34Y",Arial9,North|Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("p03","10X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);

            // P00 repeats p00 code for code, with the same alignments and colours. The two keys
            // differ only in letter case.
            base.Rtf("P00","7X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","4X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","31Y",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","18X",Arial9,North|Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","3X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","11X",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","4X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","11X",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","10X",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","38Y",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P00","10X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // P01 differs from p01 in two places: the third column is North alone instead of
            // North|West, and the 18 column uses 18X instead of 18Y.
            base.Rtf("P01","7X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","4X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","31Y",Arial9,North|Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","18X",Arial9,North|Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","3X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","8X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","4X",Arial9,North,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","38Y",Arial9,North|Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            base.Rtf("P01","10X",Arial9,North|West,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

            // P02 mirrors p02 but also passes false on its final 10X column, where p02 passes
            // true. Its third column is North alone, while p02 uses North|West there.
            base.Rtf("P02","7X",Arial9,North|West,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","4X",Arial9,North|West,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","8X",Arial9,North,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","31Y",Arial9,North|Middle,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","18X",Arial9,North|Middle,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","8X",Arial9,North,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","3X",Arial9,North|West,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","8X",Arial9,North,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            // This uses the same eleven-placeholder pattern as p02, so large Blue-row amounts get
            // one more spaced digit slot than in the Black and Red rows.
            base.Rtf("P02","{## ### ### ##0.00;-## ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","4X",Arial9,North,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","{## ### ### ##0.00;-## ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","{## ### ### ##0.00;-## ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","37Y",Arial9,North|Middle,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);
            base.Rtf("P02","10X",Arial9,North|West,false,KnownColor.Blue,KnownColor.Blue,KnownColor.White);

            // P03 matches p03 column for column except for the 35Y code, where p03 has 34Y.
            base.Rtf("P03","7X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","4X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","8X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","31Y",Arial9,North|Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","18X",Arial9,North|Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","8X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","3X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","8X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","4X",Arial9,North,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","{# ### ### ##0.00;-# ### ### ##0.00; }",Arial9,North|East,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","35Y",Arial9,North|Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
            base.Rtf("P03","10X",Arial9,North|West,true,KnownColor.Red,KnownColor.Red,KnownColor.White);

            // p07 has ten columns, one 24X followed by nine 1X, for a total of 33. The flag is
            // false on the first two columns and true on the other eight, and all columns use
            // CadetBlue.
            base.Rtf("p07","24X",Arial9,North|Middle,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p07","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);


            // p08 is registered identically to p07.
            base.Rtf("p08","24X",Arial9,North|Middle,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            base.Rtf("p08","1X",Arial9,North|West,true,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);

            // This is called once, after all column registration and before any row formatting,
            // and it takes no row key.
            base.Orientacja(true);
            // Only five keys get this call in this method: x04 here, and p02, P02, p07 and p08
            // below. All of them pass false.
            base.SeparatorBeforeFirstColumn("x04",false);
            // Naglowek
            base.FormatRow("x01",4,0,5,4,2,CourierNew10,KnownColor.DarkSlateGray);
            // The 0 to 3 span covers the same count as the three x columns. Among the x rows, only
            // x01 gets a top border, and only x01 and x04 get a bottom border.
            base.TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
            base.BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);

            // x02 and x03 get identical formatting with all integer arguments zero except the
            // third, which is 5 as in every x row. Neither gets a border.
            base.FormatRow("x02",0,0,5,0,0,CourierNew10,KnownColor.DarkSlateGray);
            base.FormatRow("x03",0,0,5,0,0,CourierNew10,KnownColor.DarkSlateGray);
            base.FormatRow("x04",1,0,5,0,2,CourierNew10,KnownColor.DarkSlateGray);
            // This bottom border uses the same arguments as the one given to x01.
            base.BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

            // The p02 and P02 rows passed false for the flag on several columns, and here they
            // also get the separator call with false.
            base.SeparatorBeforeFirstColumn("p02",false);
            base.SeparatorBeforeFirstColumn("P02",false);
            base.SeparatorBeforeFirstColumn("p07",false);
            base.SeparatorBeforeFirstColumn("p08",false);

            // Pismo
            base.FormatRow("p01",1,0,0,1,1,CourierNew12,KnownColor.Black);
            // The 0 to 14 span covers the same count as the fourteen columns registered for p01.
            // The same span is used for p03, P01, P03, n01 and n02.
            base.TopBorder("p01",0,14,0,1,KnownColor.Black);
            base.BottomBorder("p01",0,14,0,1,0,KnownColor.Black);

            base.FormatRow("p02",4,0,0,1,1,CourierNew12,KnownColor.Black);
            // p02's borders start at 7 instead of 0, and P02's run from 8 to 12. These are the
            // only p or P rows with spans narrower than 0 to 14.
            base.TopBorder("p02",7,13,0,1,KnownColor.Black);
            base.BottomBorder("p02",7,13,0,1,0,KnownColor.Black);

            // p03 is formatted exactly like p01, with a first integer of 1.
            base.FormatRow("p03",1,0,0,1,1,CourierNew12,KnownColor.Black);
            base.TopBorder("p03",0,14,0,1,KnownColor.Black);
            base.BottomBorder("p03",0,14,0,1,0,KnownColor.Black);

            // P01 passes 0 as the first integer where p01 passes 1. Its borders are otherwise the
            // same.
            base.FormatRow("P01",0,0,0,1,1,CourierNew12,KnownColor.Black);
            base.TopBorder("P01",0,14,0,1,KnownColor.Black);
            base.BottomBorder("P01",0,14,0,1,0,KnownColor.Black);

            // P02 uses the same FormatRow arguments as p02, including the first integer 4. Only
            // the border span differs.
            base.FormatRow("P02",4,0,0,1,1,CourierNew12,KnownColor.Black);
            base.TopBorder("P02",8,12,0,1,KnownColor.Black);
            base.BottomBorder("P02",8,12,0,1,0,KnownColor.Black);

            // P03 passes 0 as the first integer where p03 passes 1.
            base.FormatRow("P03",0,0,0,1,1,CourierNew12,KnownColor.Black);
            base.TopBorder("P03",0,14,0,1,KnownColor.Black);
            base.BottomBorder("P03",0,14,0,1,0,KnownColor.Black);

            // n01 and n02 pass 2 for the last two integers, where the p rows pass 1. The first
            // integer is 1 for n01 and 2 for n02. n00, p00, P00 and x00 get no FormatRow call in
            // this method.
            base.FormatRow("n01",1,0,0,2,2,CourierNew12,KnownColor.Black);
            base.FormatRow("n02",2,0,0,2,2,CourierNew12,KnownColor.Black);
            base.TopBorder("n01",0,14,0,2,KnownColor.Black);
            // The n rows pass 2 in the arguments where the p rows pass 1 and 0, including the
            // final integer of the bottom border.
            base.BottomBorder("n01",0,14,0,2,2,KnownColor.Black);

            // n02 gets the same top and bottom border arguments as n01.
            base.TopBorder("n02",0,14,0,2,KnownColor.Black);
            base.BottomBorder("n02",0,14,0,2,2,KnownColor.Black);

        }
    }
}
