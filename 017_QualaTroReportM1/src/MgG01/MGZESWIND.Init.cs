/*
 * Sets up the layout of the MGZESWIND report by overriding Init with a fixed series of calls that
 * take only literal arguments. It first makes many Rtf calls, each giving a row key (x00–x04,
 * p00–p05, p11, p12, p13), a spec string, a font, an alignment, a boolean and three colours. It
 * then calls Orientacja, Skala and SeparatorBeforeFirstColumn. It ends with FormatRow, TopBorder
 * and BottomBorder calls for some of those keys. Every call for a key comes after all the Rtf
 * calls, and each key's border calls directly follow its FormatRow call.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgG01
{
    public partial class MGZESWIND : ReportBase
    {
		/// <summary>
		/// Reads no fields and takes no input, so every run makes the same calls in the same order.
		/// Within each key, the Rtf calls are listed in sequence, and the p keys depend on that
		/// sequence: p00–p05 and p11 each get exactly 20 entries, and their 1X entries sit at the
		/// same positions (4, 7, 10, 13, 16, 19). Adding, removing or reordering one entry under a
		/// single key breaks that position-by-position match with the other keys.
		/// </summary>
		public override void Init()
        {

            //Style
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The x00 group has three entries with the spec strings 37X, 5X and 43X, in the same
            // order that x01–x04 use. All three are centred with the boolean set to true, and x00
            // gets no FormatRow or border call further down.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 uses the same three strings and colours as x00 but aligns every entry to the
            // left. x01 is the only x key that later gets both a top and a bottom border.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 is the first x key to mix alignments across its three entries: right, left, then
            // centre.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x03 matches x02 except for its third entry (43X), which is right-aligned instead of
            // centred.
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose entries all pass false as the boolean. Its alignments
            // are right, centre, centre. x04 is also the key given to SeparatorBeforeFirstColumn
            // in the common block, and it later gets a bottom border but no top border.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p00 has 20 entries. First come 10X and 24X, then six groups of (7X, 1X, n), where n
            // is 8X in the first group and 9X in the other five: 2 + 6 × 3 = 20. Every entry is
            // left-aligned Arial8. No FormatRow or border call is made for p00.
            Rtf("p00", "10X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "24X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // In p00, only this first 1X entry is true with Red colours. The 1X entries from the
            // second group on pass false and Black, which sets them apart from the Red entries
            // around them.
            Rtf("p00", "1X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 follows the same 20-entry layout as p00, with 24Y in the second slot where p00
            // has 24X. All colours are Black, and only the 1X entries pass false.
            Rtf("p01", "10X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24Y", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 keeps 24X in the second slot, as p00 does. Here the 7X entries pass false along
            // with the 1X entries, so only 10X, 24X, 8X and the 9X entries pass true.
            Rtf("p02", "10X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 keeps the 20-entry shape: 10X and 24Y, both centred, then six groups. In each
            // group the numeric pattern takes the first and third slots (where p00 has 7X and
            // 8X/9X), and the middle slot stays a left-aligned 1X passing false. Every numeric
            // entry is right-aligned and passes true.
            Rtf("p03", "10X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24Y", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The pattern string is wrapped in braces and has three semicolon-separated sections.
            // Read as a .NET custom numeric format, these cover positive, negative and zero
            // values. Every section ends in two decimal places. A value of 0 takes the third
            // section and shows as 0.00, and -1.5 takes the second section, which starts with a
            // minus sign and ends in 1.50.
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 repeats p03 entry for entry, except that its first entry (10X) passes false
            // instead of true. In the source it sits between p03 and p04 rather than in number
            // order.
            Rtf("p11", "10X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "24Y", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04's entries pass the same arguments as p03's, one for one.
            Rtf("p04", "10X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "24Y", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05's entries pass the same arguments as p04's, one for one. The difference between
            // the two keys shows up only in their TopBorder calls at the end of the method.
            Rtf("p05", "10X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "24Y", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p12 and p13 each have a single centred 29X entry, using Arial9 and CadetBlue and
            // passing false. This is the only place Arial9 or CadetBlue is used. Both keys are
            // later given SeparatorBeforeFirstColumn with false, and neither gets a FormatRow
            // call.
            Rtf("p12", "29X", Fonts.Arial9, Alignment.center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p13", "29X", Fonts.Arial9, Alignment.center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            //Common
            #region podstawowe
            Orientacja(true);
            // Skala receives two equal values (100, 100). Like Orientacja just above, it takes no
            // row key, unlike the Rtf calls.
            Skala(100, 100);
            // x04 is the only x key passed to SeparatorBeforeFirstColumn, and the same false flag
            // is used again for p12 and p13.
            SeparatorBeforeFirstColumn("x04", false);
            #endregion

            //ROW FORMATTING
            #region ParamRows



            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 has just been formatted with the ints 4, 0, 5, 4, 2, and it is the only x key
            // given a TopBorder. TopBorder takes four ints (here 0, 3, 1, 4), while BottomBorder
            // takes five.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // These BottomBorder arguments (0, 3, 1, 2, 0, DarkSlateGray) are the same as those
            // later passed for x04. Changing one of the two calls changes only that key.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 receive the same FormatRow arguments (0, 0, 5, 0, 0) and no borders.
            // Every x-key FormatRow call passes 5 as its third int, along with CourierNew10 and
            // DarkSlateGray, the same font and first colour used in those keys' Rtf entries.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04's FormatRow differs from x01's in its first and fourth ints (1 and 0 instead of
            // 4 and 4), and only a bottom border follows it.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // This bottom border is the second use of the same argument set first passed for x01.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);






            //################################################
            SeparatorBeforeFirstColumn("p12", false);
            // p13, like p12 just above, gets only the separator flag. Neither key gets a FormatRow
            // or border call.
            SeparatorBeforeFirstColumn("p13", false);



            // p11 is the only p key that gets FormatRow without any border call. Its last two ints
            // are 1, 1, where p03–p05 use 2, 2. Every p-key FormatRow passes CourierNew12 and
            // Black, while the Rtf entries for those keys use Arial8, and the two calls take their
            // font separately.
            FormatRow("p11", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);

            // p01 through p04 all pass the same border arguments: top 0, 20, 0, 2 and bottom 0,
            // 20, 0, 2, 0. Only the FormatRow ints differ between these keys; here they are 1, 0,
            // 0, 0, 2.
            FormatRow("p01", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 20, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 20, 0, 2, 0, KnownColor.Black);

            // p02 differs from p01 only in the first FormatRow int (2 instead of 1). Its borders
            // are the same.
            FormatRow("p02", 2, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 20, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 20, 0, 2, 0, KnownColor.Black);

            // p03's FormatRow has 0 as its first int, and its fourth int changes from 0 to 2
            // compared with p01 and p02.
            FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 20, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 20, 0, 2, 0, KnownColor.Black);

            // p04 and p05 receive the same FormatRow arguments (1, 0, 0, 2, 2), so the only
            // difference between them is their TopBorder.
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 20, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 20, 0, 2, 0, KnownColor.Black);

            FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p05 is the only p key whose TopBorder second int is 1 instead of 20. Its
            // BottomBorder keeps the 0, 20, 0, 2, 0 used by p01–p04.
            TopBorder("p05", 0, 1, 0, 2, KnownColor.Black);
            BottomBorder("p05", 0, 20, 0, 2, 0, KnownColor.Black);

            #endregion
        }
    }
}
