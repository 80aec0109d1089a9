/*
 * Builds a report's whole layout from literal values, with no data read and nothing computed. Each
 * row key gets an ordered run of cell specifications through Rtf. Page settings follow, and then
 * per-row formatting and top and bottom borders for most keys. Keys x00 to x04 use Courier New 10
 * with three cells each, while the p and P keys use Arial 8 variants with nine cells each. Most p
 * keys come in lowercase and uppercase pairs with identical cell specifications; within a pair
 * they differ, if at all, only in the first FormatRow argument.
 */
using System.Drawing;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.B1.BudzetObiekt5 {
    public partial class BUDZETSPRFIN : ReportBase {

        /// <summary>
        /// Takes no arguments and reads no state, so every call registers the same layout. Rtf
        /// calls for one key stand in a single contiguous run, and the run for a key lists its
        /// cells in sequence. Identical neighbouring entries, such as the two "14X" cells of p00,
        /// can only be told apart by position, so deleting or moving one changes that key's cell
        /// count or sequence.
        /// </summary>
        override public void Init() {
            // Row x00 has three cells, all right-aligned, with the boolean set. Its first width
            // string is "37X", while rows x01 to x04 start with "36X".
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row x01 repeats the three-cell pattern with every cell centred. It is also the only
            // x row given both a top and a bottom border further down.
            Rtf("x01", "36X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row x02 is the only x row whose first two cells have the boolean cleared. Its cells
            // are aligned left, centre and right.
            Rtf("x02", "36X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The third cell of x02 uses the width string "43Z", where every other x row ends with
            // "43X". Changing the suffix would make it match its neighbours, so that needs a
            // deliberate choice.
            Rtf("x02", "43Z", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row x03 has every cell boolean set, with left, centre and left alignment. Only its
            // third cell is left-aligned where x00 and x04 align the third cell right.
            Rtf("x03", "36X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row x04 clears the boolean on all three cells and right-aligns its second and third
            // cells. It is the key passed to SeparatorBeforeFirstColumn and given a bottom border
            // below.
            Rtf("x04", "36X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p00 starts the nine-cell layout used by every p and P key: two leading cells
            // ("7X", "43Y") and seven more. All nine are bold and right-aligned. No FormatRow or
            // border call names p00 or P00 in this method.
            Rtf("p00", "7X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "43Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This second "14X" entry duplicates the one above on purpose as far as the call list
            // goes. Each entry is a separate cell position, and p00 needs all nine.
            Rtf("p00", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 copies p00 call for call: same widths, font, alignment and colours. Any edit to
            // one should be mirrored in the other to keep the pair identical.
            Rtf("P00", "7X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "43Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rows p21, p22 and p23 share one centred, bold specification. The widths are "7X",
            // "50Y", five "16X" and two "10X": two leading cells followed by seven, matching the
            // seven value cells of the data rows. Their border calls below treat the three rows as
            // one block.
            Rtf("p21", "7X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The second cell is "50Y" here and in every data row, whereas p00 uses "43Y". The
            // leading cells therefore differ between p00 and the rows from p21 on.
            Rtf("p21", "50Y", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 has exactly the same nine cells as p21 and p23. Only its FormatRow and border
            // arguments distinguish it as the middle row of the block.
            Rtf("p22", "7X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "50Y", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p23 closes the three-row block. Its cells match p21 and p22, and its bottom border
            // call carries the value 2 where p21 carries it on top.
            Rtf("p23", "7X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "50Y", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "16X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 is the first data row: two right-aligned leading cells ("7Y", "50Y") then seven
            // value cells in regular Arial 8. Nine cells in total, the count the border calls
            // below are given.
            Rtf("p01", "7Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "50Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced text follows .NET custom numeric format syntax with three sections:
            // positive, negative, zero. Under those rules -1234.5 takes the second section and
            // gets its minus sign from the literal '-' with two decimals. An exact zero takes the
            // third section and prints as a single space, so empty amounts show blank rather than
            // 0.00.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats p01's nine cells exactly. The pair differs only in FormatRow, where p01
            // passes 1 and P01 passes 0 as the first argument.
            Rtf("P01", "7Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "50Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p41 keeps its first cell like p01 (Arial 8, black, boolean set), but switches the
            // remaining eight to italic green with the boolean cleared. Only the first cell stays
            // in the plain black style.
            Rtf("p41", "7Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From here to the end of the run the text colour argument is Green instead of Black.
            // The two arguments after it stay Black and White as in every other call.
            Rtf("p41", "50Y", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            // P41 mirrors p41 cell for cell, including the black first cell and green italic rest.
            // Its FormatRow first argument is 0 against p41's 1.
            Rtf("P41", "7Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P41", "50Y", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P41", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            // p02 is the bold counterpart of p01: same widths, same two-decimal format with blank
            // zero, same alignment. The only change is Arial8Bold in place of Arial8.
            Rtf("p02", "7Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "50Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P02 duplicates p02 exactly. As with the other pairs, only the first FormatRow
            // argument separates the two keys.
            Rtf("P02", "7Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "50Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p42 is to p41 what p02 is to p01. The first cell is bold black with the boolean set,
            // and the other eight use bold italic green with the boolean cleared.
            Rtf("p42", "7Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p42", "50Y", Fonts.Arial8BoldItalic, Alignment.Right, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("p42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            // P42 matches p42 exactly. Keep the first cell in Arial8Bold black if the pair is
            // edited, since every green row keeps its first cell in the plain colour.
            Rtf("P42", "7Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P42", "50Y", Fonts.Arial8BoldItalic, Alignment.Right, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            Rtf("P42", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8BoldItalic, Alignment.Left, false, KnownColor.Green, KnownColor.Black, KnownColor.White);
            // p11 uses the same fonts and alignment as p01 but a whole-number format. The braced
            // sections drop the ".00", so 1234.6 would be shown with no decimals, rounded by the
            // format, and zero still shows as a space.
            Rtf("p11", "7Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "50Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Same three-section layout as the two-decimal rows: positive, explicit-minus
            // negative, and a single-space zero section. Only the decimal part is missing.
            Rtf("p11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P11 repeats p11's integer-format cells unchanged. Its FormatRow call passes 0 first,
            // against 1 for p11.
            Rtf("P11", "7Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "50Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p12 is the bold form of p11: whole-number format, Arial8Bold, left-aligned values
            // and right-aligned leading cells.
            Rtf("p12", "7Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "50Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P12 copies p12 exactly and ends the Rtf list. All cell specifications are registered
            // before the page and row formatting calls that follow.
            Rtf("P12", "7Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "50Y", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P12", "{###### ### ##0;-###### ### ##0; }", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page-level settings come after every Rtf call and before any FormatRow. They take
            // fixed literals, so no row key is involved.
            Rozmiar(0, 0);
            // Called once with true. The argument's meaning is defined outside this method.
            Orientacja(true);
            // Both arguments are 100 here. Changing them alters all rows together rather than a
            // single key.
            Skala(100, 100);
            // Applies only to x04, with false. No other key gets a SeparatorBeforeFirstColumn
            // call.
            SeparatorBeforeFirstColumn("x04", false);
            // x01 receives the most non-zero FormatRow values of the x rows (4, 5, 4, 2). Together
            // with the border calls just after, this sets it apart from x02 and x03.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.Black);
            // The second border argument is 3 for x rows, equal to their three registered cells,
            // while p rows below pass 9, equal to their nine cells. If the cell count of a key
            // changes, these values should be checked against it.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
            // x01 is the only x row with both a top and a bottom border. x04 gets a bottom border
            // only, and x02 and x03 none.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
            // x02 and x03 share identical FormatRow arguments, all zero except the 5, and neither
            // gets a border call.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.Black);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.Black);
            // x04 passes 1 first and 2 fifth, between x01's values and the all-zero x02 and x03.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.Black);
            // Same bottom border arguments as x01, so x01 and x04 share a matching bottom border.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);
            // The three header rows differ in first and last FormatRow arguments: p21 passes 2 and
            // 1, p22 0 and 1, p23 1 and 2. All p and P rows pass CourierNew12 here even though
            // their Rtf cells use Arial 8 fonts.
            FormatRow("p21", 2, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
            // p22 is the middle header row and the only p row passing 0 as both its first and
            // second FormatRow arguments together with 1 and 1.
            FormatRow("p22", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // p23 ends the header block with 1 and 2 around the zeros, the same first argument as
            // the lowercase data rows.
            FormatRow("p23", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            // Lowercase data rows p01, p02, p41, p42, p11 and p12 all pass (1, 0, 0, 2, 2). Their
            // uppercase partners differ only by passing 0 first.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The uppercase rows pass 0 first and otherwise match their lowercase partners. This
            // is the only setting in this method that distinguishes a P key from its p key.
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Same arguments as p01 and p02. The green italic styling comes entirely from the Rtf
            // calls, not from FormatRow.
            FormatRow("p41", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p42", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // P41 and P42 follow the uppercase pattern of a leading 0.
            FormatRow("P41", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P42", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The whole-number rows share FormatRow values with the two-decimal rows; only their
            // Rtf formats differ.
            FormatRow("p11", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Last FormatRow calls. Every p and P key except p00 and P00 has now been given one.
            FormatRow("P11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P12", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The header block's outer edges carry 2 and its inner edges 1: p21 top 2, 2; p21
            // bottom and p22 top and bottom 1, 1; p23 bottom 2, 2. Keeping this pattern keeps the
            // three rows drawn as a single unit.
            TopBorder("p21", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 9, 1, 1, 0, KnownColor.Black);
            // Inner edges of the header block use 1 for both values, on both sides of p22.
            TopBorder("p22", 0, 9, 1, 1, KnownColor.Black);
            BottomBorder("p22", 0, 9, 1, 1, 0, KnownColor.Black);
            // p23's top matches p22's bottom; the 2 values come on its bottom call next.
            TopBorder("p23", 0, 9, 1, 1, KnownColor.Black);
            BottomBorder("p23", 0, 9, 2, 2, 0, KnownColor.Black);
            // Every data row from here on, lowercase and uppercase, gets the same pair of calls:
            // top (0, 9, 0, 2) and bottom (0, 9, 1, 2, 0). They differ from the header block,
            // whose top calls use 1 or 2 in the third argument.
            TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 1, 2, 0, KnownColor.Black);
            // p02 repeats p01's borders; bold styling does not change the border calls.
            TopBorder("p02", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 9, 1, 2, 0, KnownColor.Black);
            // Uppercase rows take the same border values as lowercase ones, so the pairs still
            // differ only in FormatRow.
            TopBorder("P01", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("P02", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P02", 0, 9, 1, 2, 0, KnownColor.Black);
            // The green italic rows keep the same border arguments as the plain rows.
            TopBorder("p41", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p41", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("p42", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p42", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("P41", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P41", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("P42", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P42", 0, 9, 1, 2, 0, KnownColor.Black);
            // The whole-number rows also reuse the standard data-row borders.
            TopBorder("p11", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p11", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("p12", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p12", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("P11", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P11", 0, 9, 1, 2, 0, KnownColor.Black);
            // Last border pair. Each key from p21 to P12 receives exactly one TopBorder and one
            // BottomBorder call, while x01 gets both, x04 only a bottom one, and x00, x02, x03,
            // p00 and P00 none.
            TopBorder("P12", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P12", 0, 9, 1, 2, 0, KnownColor.Black);
        }
    }

}
