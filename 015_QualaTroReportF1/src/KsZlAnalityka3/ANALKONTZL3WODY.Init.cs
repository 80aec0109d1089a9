/*
 * Registers the report's print layout with ReportBase and computes nothing. For each string row
 * key it adds an ordered run of columns, each with a code string, a font, an alignment, a boolean
 * and three KnownColor values. It then sets margins, orientation, scale, separators, per-key row
 * settings and top and bottom borders. Nothing here depends on data, so the layout is fixed by the
 * order and values of the calls. Keys group by first letter (x, p, e and m), and inside a group
 * most keys copy one base layout and change a few arguments.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    /// <summary>
    /// Layout-only report definition. Init registers column styles for each row key and then sets
    /// page, row and border settings on ReportBase. Every argument is a literal, so there is no
    /// input to check and no null, empty or failing case here. Several keys come in pairs that
    /// differ only by letter case (p00/P00, p01/P01, e00/E00, e02/E02, e12/E12); each key of a pair
    /// gets its own full set of calls.
    /// </summary>
    public partial class ANALKONTZL3WODY : ReportBase
    {
        /// <summary>
        /// Columns carry no index. A key's entries are told apart only by the order of its Rtf
        /// calls; the last two p00 entries, for example, differ in nothing but the boolean.
        /// Inserting, removing or reordering a call therefore shifts every later column of that
        /// key. Column counts per key: x00 to x04 have three, m01 has two, and every p and e key
        /// has seventeen.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 share the codes "37X", "5X" and "43X" in DarkSlateGray and differ only in
            // alignment and the boolean. The boolean is true for every column of x00 to x03 and
            // false for every column of x04. x02 and x03 differ only in the third column's
            // alignment (Left versus Right).
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // In every Rtf call here the first two colours are the same value and the third is
            // White. The x keys use DarkSlateGray, p12, p13, e12 and E12 use Maroon, m01 uses
            // Navy, and all other keys use Black.
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centres all three columns. Its FormatRow further down is the only x call with a
            // nonzero fourth value, 4, the same number its TopBorder passes in that position.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02, x03 and x04 right-align the first column while x00 and x01 do not; x02 and x03
            // centre the middle "5X" column, and x04 left-aligns it as x00 does.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Compared with x00, whose three columns are all Left, x04 changes only the first
            // column to Right besides the boolean. Its FormatRow below is the only x call with 1
            // as the first value.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21, p22 and p00 put "14X" text codes in the last two slots, where p01 onward use
            // the amount format. p21 and p22 share the same codes and fonts but differ in
            // alignment from the tenth column on and in some booleans.
            Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Across all seventeen-column p and e keys, six columns never vary except in colour:
            // the second ("7X", Tahoma8, Left, false), the fifth ("###", Right), the seventh
            // ("####", Right), the ninth ("6X", Left), the twelfth ("1X", Right) and the
            // thirteenth ("2X", Center). A change to one of them has to be repeated in every key
            // to keep the keys alike.
            Rtf("p21", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first, third and sixth columns are left-aligned in every p and e key, whatever
            // their font or code.
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth column is right-aligned here and in p22, p00, P00, p01, P01, p08, p10,
            // p11 and every e key; p02, p03, p04, p05, p12 and p13 left-align it.
            Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth and seventh columns always carry "####" and the fifth and eighth always
            // "###", in every p and e key.
            Rtf("p21", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eighth column passes false here. p22, p00, P00, p01, P01 and p10 pass true,
            // while p02, p03, p04, p05, p08, p11, p12, p13 and every e key pass false.
            Rtf("p21", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 and p22 differ in four alignments. The tenth column is Left here and Center in
            // p22, the eleventh Right against Center, the sixteenth Right against Center, and the
            // seventeenth Left against Center.
            Rtf("p21", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eleventh column's boolean is false here and in p02, p03, p04, p05, p08, p12,
            // p13, e02, E02, e12 and E12. p22, p00, P00, p01, P01, p10, p11, e00 and E00 pass
            // true.
            Rtf("p21", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourteenth and fifteenth columns are right-aligned in every key. The fourteenth
            // passes true for p21, p22, p00, P00, p01, P01, p02, p03, p08, p10, p12, p13, e00 and
            // E00, and false for p04, p05, p11, e02, E02, e12 and E12.
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifteenth column moves to Tahoma9 in most keys; p04, p05 and p08 keep it at
            // Tahoma8.
            Rtf("p21", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only p21 right-aligns a "14X" sixteenth column; p22, p00, P00, e00 and E00 centre
            // it.
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // No other key left-aligns its last column, and that last column passes true in every
            // p and e key.
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22's first seven columns repeat p21's exactly; the pair first diverges at the
            // eighth column's boolean.
            Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This true against p21's false is one of three boolean differences between the pair;
            // the others are the eleventh and sixteenth columns.
            Rtf("p22", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 is the only key that centres the tenth column; in every other p and e key it is
            // Left.
            Rtf("p22", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is also the only centred eleventh column. p01 and P01 left-align theirs, and
            // the rest right-align it.
            Rtf("p22", "14X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only sixteenth column in the file that passes true.
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 ends with two identical calls, so its last two columns carry the same arguments.
            // p21, p00, P00, e00 and E00 pass false in the sixteenth column and true in the
            // seventeenth.
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 and P00 are declared identically, column for column. Neither gets a FormatRow or
            // border call below, unlike most keys, so their spacing and borders are whatever
            // ReportBase applies without them. Editing one alone makes the pair differ.
            Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00's first fifteen columns match p10's call for call; the two keys differ only in
            // the last two columns, where p10 has amount formats, and in p10 having FormatRow and
            // border calls.
            Rtf("p00", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 differs from p01 in the tenth and eleventh codes, in the eleventh column's
            // alignment (Right here, Left there), and in the last two columns, which here hold
            // "14X" text codes instead of amount formats.
            Rtf("p00", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and P01 replace the tenth and eleventh codes "18X"/"14X" of the other p keys
            // with "18Y"/"15Y". P01 repeats p01 exactly; the pair differs only in the first
            // FormatRow argument below (1 for p01, 0 for P01).
            Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only p01 and P01 use "18Y" and "15Y". The e keys change the sixth and eleventh codes
            // instead, and their Y variant is "57Y" in the sixth slot.
            Rtf("p01", "18Y", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eleventh column is Left and true here; in p00 and p10 the same slot is "14X",
            // Right and true.
            Rtf("p01", "15Y", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p11 declare the same code and font in the fifteenth column, but p01 passes
            // true here and p11 false.
            Rtf("p01", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces is a three-section .NET custom numeric format: positive; negative;
            // zero. The spaces are literal characters placed between digit placeholders, and the
            // leftmost run of # takes any extra digits. So 1234567.5 prints as "1 234 567.50" and
            // -1234567.5 as "-1 234 567.50". The third section is a single space, so a zero amount
            // prints blank instead of "0.00". A nonzero value that rounds to zero at two decimals,
            // such as 0.004, also falls into the zero section and prints blank.
            Rtf("p01", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The format string is identical to the column before. The two amount columns differ
            // only in the boolean argument, so editing one format string without the other prints
            // paired amounts differently.
            Rtf("p01", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "18Y", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "15Y", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01's amount columns keep p01's Tahoma9 and its false-then-true order. Every key
            // with amount columns passes false in the first of the two and true in the second.
            Rtf("P01", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 sets its first and fourth columns in Tahoma9Bold, left-aligned, its sixth in
            // Tahoma8Bold, and its amounts in Tahoma8Bold. p12 below copies all of this, plus
            // FormatRow and borders, in Maroon. Editing both keeps the pair alike.
            Rtf("p02", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 left-aligns its fourth column in Tahoma9Bold. p04 and p05 also left-align it,
            // but in plain Tahoma8.
            Rtf("p02", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth column is p02's only Tahoma8Bold text column. p03 raises it to
            // Tahoma9Bold, and e02, E02, e12 and E12 use Tahoma8Bold with "57Y" in the same slot.
            Rtf("p02", "3X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 passes true only in the fourteenth, fifteenth and seventeenth columns, the same
            // set as p21, p03, p08, p12 and p13.
            Rtf("p02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These amounts are Tahoma8Bold while the fifteenth column before them is Tahoma9;
            // p03, p12 and p13 share the same mix.
            Rtf("p02", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 differs from p02 in three places only: the sixth column's font (Tahoma9Bold
            // instead of Tahoma8Bold), FormatRow, and borders. p13 is its Maroon copy.
            Rtf("p03", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the one font change against p02. The sixth columns of p03 and p13 are the
            // only Tahoma9Bold sixth columns in the file.
            Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 and p05 declare identical columns. They differ only in the FormatRow and border
            // arguments below. Their fourth column is left-aligned, and their amounts use plain
            // Tahoma8 rather than Tahoma9 or a bold face.
            Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 and p05 pass true only in the fifteenth and seventeenth columns, a set e02, E02,
            // e12 and E12 share.
            Rtf("p04", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifteenth column stays Tahoma8 here, so every column of p04 and p05 is plain
            // Tahoma8, with no Tahoma9 or bold face.
            Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05's columns repeat p04's. Its FormatRow (2,0,0,2,2) and its borders, with 2 as the
            // fourth value at top and bottom, match p02 and p21 instead of p04's 1,0,0,0,1 and its
            // 0 and 1.
            Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p08 equals p04 except in three columns: the third uses Arial8, the fourth is Right
            // instead of Left, and the fourteenth passes true instead of false.
            Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only column in the file set in Arial8; every other p08 column uses
            // Tahoma8.
            Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Like p04 and p05, p08 keeps the fifteenth column and the amounts in Tahoma8, whereas
            // p10 and p11 use Tahoma9 for them.
            Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p10's negative section has nine # in its leading run where every other amount format
            // here has ten. Since that run takes any extra digits, the shorter run changes no
            // printed amount: -1234567.5 still prints as "-1 234 567.50".
            Rtf("p10", "{########## ### ##0.00;-######### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "{########## ### ##0.00;-######### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 is the only key whose fifteenth column passes false. With the eighth and
            // fourteenth also false, it has true only in the eleventh and seventeenth columns.
            Rtf("p11", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eleventh column stays "14X" here where p01 has "15Y". p11 therefore differs from
            // p01 in codes as well as booleans, although their FormatRow and border calls match.
            Rtf("p11", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Apart from the Maroon colours, every argument here matches p02, and p12's FormatRow
            // and border calls below also match p02's.
            Rtf("p12", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "3X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // Apart from the Maroon colours, every argument here matches p03, including the bottom
            // border that starts at 14.
            Rtf("p13", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "3X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // The e keys follow the p column layout except in two places. The sixth column's "3X"
            // becomes "57X" ("57Y" in e02, E02, e12 and E12), and the eleventh column's "14X"
            // becomes "16X". All seventeen slots remain, so e rows keep the same column count as
            // the p rows.
            Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only e00 and E00 use "57X". The other four e keys use "57Y" in this slot and also
            // bold it.
            Rtf("e00", "57X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e00 passes false in the eighth column where p00 passes true, so e00 differs from p00
            // in this boolean as well as in the two codes.
            Rtf("e00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eleventh column keeps p00's Right alignment and true while taking the "16X"
            // code.
            Rtf("e00", "16X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e00 and E00 end like p00, with two centred "14X" columns in Tahoma9. Within the e
            // group only these two keys print text codes in the last two slots; e02, E02, e12 and
            // E12 print amounts there.
            Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // E00 repeats e00 exactly. Like p00 and P00, neither has a FormatRow or border call
            // below.
            Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "57X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "16X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e02 and E02 bold the first column and the widened sixth column. E02 repeats e02
            // column for column; the only difference between them is the FormatRow call below.
            Rtf("e02", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e02's fourth column stays Right in Tahoma8, unlike p02, which left-aligns it in
            // Tahoma9Bold; e02's first column is Tahoma8Bold against p02's Tahoma9Bold.
            Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e02 passes false in the eleventh column where e00 passes true.
            Rtf("e02", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourteenth column passes false here, leaving e02 with true only in the fifteenth
            // and seventeenth columns.
            Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e02's amounts use plain Tahoma9, not p02's Tahoma8Bold, even though both keys bold
            // their sixth column.
            Rtf("e02", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e12 is e02 in Maroon, and E12 is E02 in Maroon. Their FormatRow and border arguments
            // below match their black counterparts.
            Rtf("e12", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("e12", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("E12", "{########## ### ##0.00;-########## ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // m01 has only two columns, in Arial10 Navy. Its only other call is
            // SeparatorBeforeFirstColumn below; it gets no FormatRow or border.
            Rtf("m01", "15X", Fonts.Arial10, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // m01's two codes, "15X" and "68X", appear in no other key.
            Rtf("m01", "68X", Fonts.Arial10, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // These three calls take no row key, unlike the calls around them.
            MarginesInit(1, 5, 5, 2);
            // Orientacja and Skala are each called once, with no per-key variant anywhere in Init.
            Orientacja(false);
            Skala(1, 95);
            // x04 and m01 are the only keys given this call, both with false.
            SeparatorBeforeFirstColumn("x04", false);
            // x rows get CourierNew10 and DarkSlateGray here, the same colour as their columns
            // above. p and e rows get CourierNew12 and Black. x00 gets no FormatRow.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The 0 and 3 match the three columns declared for x01 above. x01 is the only x key
            // with a top border.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // x01's bottom border passes 2 as its fourth value against 4 at the top. x04's bottom
            // border below repeats these x01 arguments exactly.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 take identical row settings: zero except the third value, 5. Every x key
            // has 5 there, and no p or e key does.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 keeps 5 in the third slot like the other x keys, adds 1 first and 2 last, and
            // gets only a bottom border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("m01", false);
            // Keys sharing FormatRow arguments: p21, p02, p05 and p12 take 2,0,0,2,2; p03, p04 and
            // p13 take 1,0,0,0,1; p01 and p11 take 1,0,0,0,0; P01, p08, p10, E02 and E12 pass all
            // zeros. p22 alone takes 1,0,0,2,2.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p22 differs from p21 here only in the first value, 1 against 2, and their border
            // calls below are identical.
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // For every key with both a FormatRow and borders, apart from E02 and E12, two pairs
            // of values line up. The fourth FormatRow value equals the fourth number of its
            // TopBorder, and the fifth equals the fourth number of its BottomBorder. p03 passes 0
            // and 1 here and later gets 0 at the top and 1 at the bottom. x01 passes 4 and 2 and
            // gets 4 and 2, and x04, with only a bottom border, passes 2 last and gets 2. E02 and
            // E12 pass zeros here but 2 to both borders.
            FormatRow("p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p08 and p10, like P01, E02 and E12, get an explicit all-zero FormatRow, while p00,
            // P00, e00, E00, x00 and m01 get no FormatRow at all. Whether those two cases print
            // alike depends on ReportBase, so moving a key from one case to the other is a change
            // in its own right.
            FormatRow("p08", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p10", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p13", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            // e02 and e12 take 0,0,0,2,2, while their case twins E02 and E12 pass all zeros.
            // FormatRow is the only place where these pairs differ.
            FormatRow("e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e12", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("E12", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // The 0 and 17 match the seventeen columns that every p and e key declares above, just
            // as x01's border uses 0 and 3 for its three columns. These ranges are literals, so
            // they stay as they are when a key's column count changes.
            TopBorder("p21", 0, 17, 1, 2, KnownColor.Black);
            // The third numeric value is 1 in every TopBorder and BottomBorder call here. Only the
            // range, the fourth value and the bottom border's extra value vary between keys.
            BottomBorder("p21", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 17, 1, 0, KnownColor.Black);
            // p01, P01 and p11 are the only bottom borders with 15 in the sixth argument; every
            // other bottom border passes 0 there.
            BottomBorder("p01", 0, 17, 1, 0, 15, KnownColor.Black);
            TopBorder("P01", 0, 17, 1, 0, KnownColor.Black);
            BottomBorder("P01", 0, 17, 1, 0, 15, KnownColor.Black);
            TopBorder("p02", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 17, 1, 2, 0, KnownColor.Black);
            // p03's top border spans the full 0 to 17 range even though its bottom border starts
            // at 14.
            TopBorder("p03", 0, 17, 1, 0, KnownColor.Black);
            // p03's bottom border starts at 14 rather than 0, and p13 below repeats this. Every
            // other bottom border in the file starts at 0.
            BottomBorder("p03", 14, 17, 1, 1, 0, KnownColor.Black);
            TopBorder("p04", 0, 17, 1, 0, KnownColor.Black);
            // p04 shares p03's FormatRow and border values, except that its bottom border starts
            // at 0, so that start is the only difference between the two keys outside their Rtf
            // columns.
            BottomBorder("p04", 0, 17, 1, 1, 0, KnownColor.Black);
            TopBorder("p05", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p05", 0, 17, 1, 2, 0, KnownColor.Black);
            // p08 and p10 take all-zero row settings and borders with 0 in every slot but the
            // span, the same as each other.
            TopBorder("p08", 0, 17, 1, 0, KnownColor.Black);
            BottomBorder("p08", 0, 17, 1, 0, 0, KnownColor.Black);
            TopBorder("p10", 0, 17, 1, 0, KnownColor.Black);
            BottomBorder("p10", 0, 17, 1, 0, 0, KnownColor.Black);
            // p11's borders repeat p01's exactly, including the 15 at the bottom, and its
            // FormatRow matches p01's too, so the two keys differ only in their Rtf columns.
            TopBorder("p11", 0, 17, 1, 0, KnownColor.Black);
            BottomBorder("p11", 0, 17, 1, 0, 15, KnownColor.Black);
            // The Maroon of p12's columns does not carry over: its FormatRow and both borders pass
            // Black, the same as p02's.
            TopBorder("p12", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p12", 0, 17, 1, 2, 0, KnownColor.Black);
            // p13's border calls are p03's apart from the key, and they too stay Black while the
            // columns are Maroon.
            TopBorder("p13", 0, 17, 1, 0, KnownColor.Black);
            BottomBorder("p13", 14, 17, 1, 1, 0, KnownColor.Black);
            // All four e keys with borders use the same 0,17,1,2 arguments, so E02 and E12 match
            // their lowercase twins here even though their FormatRow calls differ.
            TopBorder("e02", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("e02", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("E02", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("E02", 0, 17, 1, 2, 0, KnownColor.Black);
            // e12 and E12 also draw their borders in Black although their columns are Maroon.
            TopBorder("e12", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("e12", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("E12", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("E12", 0, 17, 1, 2, 0, KnownColor.Black);
        }
    }
}
