/*
 * Sets up the PRS09DRU report's layout in its Init override, using only literal values. First it
 * registers an ordered list of cell formats for each row key through Rtf. Then it sets page-wide
 * values and row-level settings for those same keys through Rozmiar, MarginesInit, Skala,
 * FormatRow, the border calls and SeparatorBeforeFirstColumn. The keys form two table families,
 * p-prefixed with seven Rtf entries each and d-prefixed with four, plus e02 and e03 with two each.
 * Keys that differ only in case, such as p00 and P00, are passed as separate strings. The method
 * holds no state of its own; everything it sets up is stored by the members it calls under each
 * key string.
 */
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRS09DRU : Algor.ReportBase
    {
        /// <summary>
        /// The two regions run in the order shown: every cell entry is registered before the
        /// row-level, border and separator calls that name the same keys.
        /// </summary>
        public override void Init()
        {
            #region Format wierszy: multifile format 'PRS09DRU'
            // Each call adds one cell format to the key's list, and consecutive calls for a key
            // follow one another in sequence. p21, p22 and p23 receive the same seven entries in
            // the same order: left-aligned Tahoma9, Black, Black and White colours, and true in
            // the fifth position. A change to one entry's width code or alignment has to be
            // repeated in all three lists to keep them alike.
            Rtf("p21", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "9X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "38Y", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "6X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Three consecutive 12X entries bring each p list to seven calls, the same number the
            // p-row border calls pass further down.
            Rtf("p21", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p22 repeats p21's sequence exactly. In this method, only the FormatRow calls below
            // set the three keys apart, through their second argument: 4 for p21, 2 for p22 and 1
            // for p23.
            Rtf("p22", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "9X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "38Y", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "6X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p23", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p23", "9X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p23", "38Y", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p23", "6X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p23", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p23", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p23", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 and P00 switch the first two colours to Red and use Center alignment, except for
            // the 6X entry, which stays Left as it does in every p key. Their width codes (5X,
            // 13X, 40X, 6X and three 11X) differ from p21's (5X, 9X, 38Y, 6X and three 12X), but
            // the count is still seven.
            Rtf("p00", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "40X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "6X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "11X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "11X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "11X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // P00 is entry-for-entry identical to p00; the key string differs only in case.
            Rtf("P00", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "13X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "40X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "6X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "11X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "11X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "11X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 mixes alignments. The 99999 entry and the three brace-wrapped numeric patterns
            // are Right, the two Y codes are Center, and 6X is Left. Colours return to Black,
            // Black and White.
            Rtf("p01", "99999", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "11Y", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "35Y", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "6X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The text inside the braces has three semicolon-separated sections in the shape of a
            // .NET custom numeric format: positive, negative and zero. Here the zero section is a
            // single space.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P01 matches p01 entry for entry except the third, which is 36Y where p01 has 35Y.
            Rtf("P01", "99999", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "11Y", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "36Y", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "6X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Each d key carries four entries. d21, d22 and d23 share the same list (5X, 32X, 48X
            // and 12X, all left-aligned Tahoma9 in Black), so a column change must be mirrored
            // across all three.
            Rtf("d21", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d21", "32X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d21", "48X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d21", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d22", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d22", "32X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d22", "48X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d22", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d23", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d23", "32X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d23", "48X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d23", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // d00 and D00 hold the same four Red entries. The 48X entry is Left while the other
            // three are Center, a single exception like the 6X entry in p00.
            Rtf("d00", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("d00", "32X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("d00", "48X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("d00", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("D00", "5X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("D00", "32X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("D00", "48X", Algor.Fonts.Tahoma9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("D00", "12X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // d01 and D01 share 99999, 31X and 48Y for their first three entries; the 31X and 48Y
            // codes differ from the 32X and 48X used by d21 to d23.
            Rtf("d01", "99999", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d01", "31X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d01", "48Y", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("d01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("D01", "99999", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("D01", "31X", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("D01", "48Y", Algor.Fonts.Tahoma9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This pattern ends in ;} with an empty zero section, while the d01, p01 and P01
            // patterns end in ; } with a space. That is the only difference between the d01 and
            // D01 lists.
            Rtf("D01", "{###### ### ##0.00;-###### ### ##0.00;}", Algor.Fonts.Tahoma9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // e02 and e03 are two-entry keys outside the table families. They use Arial fonts and
            // pass false in the fifth position where every table entry passes true. e02's second
            // entry is the only one in this method in Arial12Bold.
            Rtf("e02", "5X", Algor.Fonts.Arial8, Algor.Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("e02", "48X", Algor.Fonts.Arial12Bold, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // e03 pairs the same 5X Arial8 lead entry as e02 with a single centered 87Y entry,
            // also in Arial8.
            Rtf("e03", "5X", Algor.Fonts.Arial8, Algor.Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("e03", "87Y", Algor.Fonts.Arial8, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            #endregion
            #region Format ogólny raportu: multifile format 'PRS09DRU'
            // Rozmiar, MarginesInit and Skala carry no row key, unlike every call before and after
            // them. Skala gets 100 for both of its arguments.
            this.Rozmiar(0, 0);
            this.MarginesInit(0, 5, 5, 2);
            this.Skala(100, 100);
            // Across p21, p22, p23, p01 and P01, FormatRow differs only in its second argument (4,
            // 2, 1, 1 and 0); the other numbers, the CourierNew12 font and the Black colour are
            // shared. The font here comes from Eden.Algor.Fonts, while the Rtf entries above name
            // Algor.Fonts.
            FormatRow("p21", 4, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 2, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p23", 1, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p01", 1, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P01", 0, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Each p key gets a TopBorder and BottomBorder pair with 0 and 7 as its second and
            // third arguments. The 7 equals the number of Rtf entries registered for every p key,
            // so changing one without the other breaks that agreement. BottomBorder takes one
            // extra 0 before the colour.
            TopBorder("p21", 0, 7, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 7, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 7, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 7, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p23", 0, 7, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p23", 0, 7, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 7, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("P01", 0, 7, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("P01", 0, 7, 1, 3, 0, System.Drawing.KnownColor.Black);
            // The d block repeats the p block's FormatRow values key for key, running from 4 for
            // d21 down to 0 for D01, with the same font and colour.
            FormatRow("d21", 4, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("d22", 2, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("d23", 1, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("d01", 1, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("D01", 0, 0, 6, 3, 3, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The d border pairs pass 4 where the p pairs pass 7, which equals the four Rtf
            // entries each d key registered above. The remaining arguments match the p pairs.
            TopBorder("d21", 0, 4, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("d21", 0, 4, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("d22", 0, 4, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("d22", 0, 4, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("d23", 0, 4, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("d23", 0, 4, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("d01", 0, 4, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("d01", 0, 4, 1, 3, 0, System.Drawing.KnownColor.Black);
            // D01 passes its column count, 4, in the second position like d01, since their columns
            // match.
            TopBorder("D01", 0, 4, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("D01", 0, 4, 1, 3, 0, System.Drawing.KnownColor.Black);
            // e02 and e03 are the only keys given SeparatorBeforeFirstColumn, both with false, and
            // neither receives a FormatRow or border call. p00, P00, d00 and D00 likewise get only
            // their Rtf entries in this method.
            SeparatorBeforeFirstColumn("e02", false);
            SeparatorBeforeFirstColumn("e03", false);
            #endregion
        }
    }
}
