/*
 * Sets up one report's layout inside the Init override by calling inherited ReportBase methods one
 * after another, with no branching and no fields of its own. Cells are registered with Rtf in
 * groups under string keys: three calls for each of x00 to x04, and thirteen for each of p00, p21,
 * p22, p01, p02, p32, P00 and P01. Each call passes a pattern string, a font, an alignment, a flag
 * and three colors. After the cells come size, orientation and scale values, a separator setting
 * for x04, and then FormatRow plus top and bottom border calls. Every key used in those later
 * calls is one already registered by Rtf above.
 */
namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT5: Algor.ReportBase
    {
        /// <summary>
        /// The later FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn calls refer
        /// back to the Rtf keys by exact string. Renaming a key therefore means changing every call
        /// that names it, in both halves of this method.
        /// </summary>
        public override void Init()
        {
            // All three x00 cells are Center-aligned. Every x key passes DarkSlateGray,
            // DarkSlateGray and White as its three colors and CourierNew10 as its font.
            this.Rtf("x00", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // wartość
            this.Rtf("x00", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // selectbox
            this.Rtf("x00", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // opis
            // x01 repeats x00's three patterns, fonts and colors, and changes only the alignment,
            // which is Left for all three cells.
            this.Rtf("x01", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // wartość
            this.Rtf("x01", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // selectbox
            this.Rtf("x01", "43X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // opis
            // From x02 on, the first cell switches to Right alignment. The 37X and 5X patterns
            // stay the same in all five x keys.
            this.Rtf("x02", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // wartość
            this.Rtf("x02", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // selectbox
            // x00 and x01 pass 43X as the third pattern, while x02, x03 and x04 pass 39Z in that
            // position.
            this.Rtf("x02", "39Z", Algor.Fonts.CourierNew10, Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // opis
            // x03 matches x02 argument for argument, except that its third cell is Right-aligned
            // rather than Centered.
            this.Rtf("x03", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // wartość
            this.Rtf("x03", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // selectbox
            this.Rtf("x03", "39Z", Algor.Fonts.CourierNew10, Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // opis
            // x04 is the only key whose Rtf calls pass false as the fifth argument; every other
            // Rtf call in this method passes true. It is also the one key handed to
            // SeparatorBeforeFirstColumn further down.
            this.Rtf("x04", "37X", Algor.Fonts.CourierNew10, Algor.Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // wartość
            // Unlike x02 and x03, the middle cell of x04 is Centered, not Left-aligned.
            this.Rtf("x04", "5X", Algor.Fonts.CourierNew10, Algor.Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // selectbox
            this.Rtf("x04", "39Z", Algor.Fonts.CourierNew10, Algor.Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White); // opis
            // p00 registers thirteen cells, all Arial8, Center-aligned and Black/Black/White.
            // Their patterns are 12X, 5X and 30X, then eight times 12X, then 10X and 3X. P00
            // further down repeats this exact sequence.
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // rok
            this.Rtf("p00", "5X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("p00", "30X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // table tytuł 2
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // as
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // wn
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // uzy
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // aps
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            // The closing 10X and 3X pair also ends p21, p22, P00 and p32, so those rows have the
            // same last two patterns as p00.
            this.Rtf("p00", "10X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p00", "3X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro

            // p21 uses p00's thirteen patterns in Arial9. It is Left-aligned except for the final
            // two cells, which are Centered. p22 below is a call-for-call copy of this group.
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // rok
            this.Rtf("p21", "5X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("p21", "30X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // table tytuł 2
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // as
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // wn
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // uzy
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // aps
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p21", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            // Alignment changes to Center only at these last two cells. The first eleven p21 cells
            // are Left-aligned.
            this.Rtf("p21", "10X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p21", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro

            // Only the later FormatRow call tells p22 apart from p21: p22 passes 1 as its first
            // value where p21 passes 2. Their top and bottom border calls carry the same numbers.
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // rok
            this.Rtf("p22", "5X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("p22", "30X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // table tytuł 2
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // as
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // wn
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // uzy
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // aps
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p22", "12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("p22", "10X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p22", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro

            // p01 mixes pattern kinds. It has three text-style patterns (12X, 5X and 30Y, the last
            // differing from the 30X used by p00, p21 and p22), eight numeric patterns, a date
            // pattern, and LXX.
            this.Rtf("p01", "12X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // rok
            // The second cell is Right-aligned here, while in p00, p21 and p22 the same 5X
            // position is Centered or Left-aligned.
            this.Rtf("p01", "5X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("p01", "30Y", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // table tytuł 2
            // The eight numeric cells share one pattern, using double spaces between groups and
            // two fixed decimals, and they drop to Arial8 while p01's other cells stay Arial9.
            // Read as a .NET custom numeric format, 1234567.5 prints as 1  234  567.50. A value
            // with more than nine integer digits puts the extra digits in the leftmost group, so
            // 1234567891 gives 1234  567  891.00.
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // jeden
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // as
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // wn
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // uzy
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // aps
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("p01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            // The pattern ends in yyyy-MM-dd, which in .NET date formatting yields a four-digit
            // year, a two-digit month and a two-digit day joined by hyphens. The A in front is
            // part of the same string argument.
            this.Rtf("p01", "Ayyyy-MM-dd", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            // LXX is the last pattern in p01, p02 and P01, in each case Centered.
            this.Rtf("p01", "LXX", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            // p02 uses shorter text patterns than p01 (10X, 4X and 27X instead of 12X, 5X and 30Y)
            // and bold fonts throughout: Arial9Bold for the first three cells and Arial8Bold for
            // the remaining ten.
            this.Rtf("p02", "10X", Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // rok
            this.Rtf("p02", "4X", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("p02", "27X", Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // table tytuł 2
            // These eight numeric cells reuse p01's numeric pattern and Right alignment, and only
            // the font changes to Arial8Bold.
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // jeden
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // as
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // wn
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // uzy
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // aps
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("p02", "###  ###  ##0.00", Algor.Fonts.Arial8Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            // In the position where p01 and P01 have the date pattern, p02 has the text pattern
            // 10X.
            this.Rtf("p02", "10X", Algor.Fonts.Arial8Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("p02", "LXX", Algor.Fonts.Arial8Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk


            // p32 shares p02's first eleven patterns and alignments but passes Navy for its first
            // two colors instead of Black.
            this.Rtf("p32", "10X", Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // rok
            this.Rtf("p32", "4X", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("p32", "27X", Algor.Fonts.Arial9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // table tytuł 2
            // p32's numeric cells use Arial9Bold, one size up from the Arial8Bold of p02's numeric
            // cells.
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // jeden
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // as
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // wn
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // uzy
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // aps
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // pro
            this.Rtf("p32", "###  ###  ##0.00", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // ddk
            // p32 ends with 10X and 3X in plain Arial9, not with p02's 10X and LXX in Arial8Bold.
            this.Rtf("p32", "10X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // ddk
            this.Rtf("p32", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.Navy, System.Drawing.KnownColor.White); // pro




            // Only the key's case differs from p00. These thirteen calls repeat p00's patterns,
            // fonts, alignment and colors exactly, so a change to one group has to be made in both
            // to keep them alike.
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // rok
            this.Rtf("P00", "5X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("P00", "30X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // table tytuł 2
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // as
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // wn
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // uzy
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // aps
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("P00", "12X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("P00", "10X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("P00", "3X", Algor.Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            // P01 repeats p01's thirteen calls argument for argument. Below, it also receives the
            // same FormatRow and border values as p01.
            this.Rtf("P01", "12X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // rok
            this.Rtf("P01", "5X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // odstepuje
            this.Rtf("P01", "30Y", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // table tytuł 2
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // jeden
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // as
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // wn
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // uzy
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // aps
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("P01", "###  ###  ##0.00", Algor.Fonts.Arial8, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk
            // The date pattern and the LXX that follows are the same strings, fonts and alignment
            // as in p01.
            this.Rtf("P01", "Ayyyy-MM-dd", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // pro
            this.Rtf("P01", "LXX", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White); // ddk

            // podstawy
            this.Rozmiar(0, 0);
            this.Orientacja(true);
            this.Skala(100, 100);

            // x04 is the only key passed here, with false. No other key receives a
            // SeparatorBeforeFirstColumn call in this method.
            this.SeparatorBeforeFirstColumn("x04", false);

            // ----   border i kolor tekstu
            this.FormatRow("x01", 4, 0, 5, 4, 2, Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x01 is the only x key given a top border. Its bottom border call uses the same five
            // numbers and color as x04's.
            this.TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            // x02 and x03 get identical FormatRow values and no border calls. What separates them
            // remains the alignment of their third Rtf cell.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);

            // x04 shares x01's third and fifth FormatRow values (5 and 2) but passes 1 and 0 where
            // x01 passes 4 and 4.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            // The p keys all pass 0 as their second and third FormatRow values. The x keys pass 0
            // and 5 in those places.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p01 and P01 pass 0, 0, 0, 2, 2, which differs from p21 only in the first value (0
            // against 2) and from p22 only in that same value (0 against 1).
            this.FormatRow("p01", 0, 0, 0, 2, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("P01", 0, 0, 0, 2, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p02 and p32 receive identical FormatRow and border arguments: 4 first and last, 3 in
            // fourth place. What separates these two rows is only what their Rtf calls set, namely
            // Navy colors and larger numeric fonts for p32.
            this.FormatRow("p02", 4, 0, 0, 3, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p32", 4, 0, 0, 3, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);


            // Every p border call passes 0 and 13 as its first two values, where the x border
            // calls pass 0 and 3. p21 and p22 both use 2 and 2 after that, with a trailing 0 on
            // the bottom calls.
            this.TopBorder("p21", 0, 13, 2, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p21", 0, 13, 2, 2, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p22", 0, 13, 2, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p22", 0, 13, 2, 2, 0, System.Drawing.KnownColor.Black);
            // p01 and P01 pass 0 as the third value on the top border and 1 on the bottom border,
            // while p21 and p22 pass 2 on both.
            this.TopBorder("p01", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p01", 0, 13, 1, 2, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("P01", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("P01", 0, 13, 1, 2, 0, System.Drawing.KnownColor.Black);
            // p02 and p32 pass 3 and 4 on both top and bottom borders, the highest values among
            // the p keys. All border calls for p keys use Black, including p32, whose cells were
            // registered with Navy.
            this.TopBorder("p02", 0, 13, 3, 4, System.Drawing.KnownColor.Black);
            this.BottomBorder("p02", 0, 13, 3, 4, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p32", 0, 13, 3, 4, System.Drawing.KnownColor.Black);
            this.BottomBorder("p32", 0, 13, 3, 4, 0, System.Drawing.KnownColor.Black);
        }
    }



}
