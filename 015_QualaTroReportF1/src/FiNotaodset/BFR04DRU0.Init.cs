/*
 * Builds the layout of a tabular report by calling ReportBase helpers with fixed values, with no
 * input and no branching. It first registers column definitions under string row keys through Rtf,
 * in blocks of one, three or nine calls per key. Each Rtf call passes a key, a pattern string, a
 * font, an alignment, a flag and three colours. It then calls FormatRow, TopBorder, BottomBorder
 * and SeparatorBeforeFirstColumn on some of those keys, and sets up the page through MarginesInit
 * and Kopia. The row-key strings are the only link between the column calls and the formatting
 * calls that follow.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset 
{
    public partial class BFR04DRU0 : ReportBase 
    {
        /// <summary>
        /// Init holds no state of its own and reads nothing. Its whole effect comes from the order
        /// and arguments of the base calls, so adding, removing or reordering an Rtf line changes
        /// that key's column list. Every key gets all its Rtf calls before any FormatRow, border or
        /// separator call names it.
        /// </summary>
        public override void Init() 
        {
            // p00 block: nine Arial9 columns. Unlike the nine-column keys after it, p00 gets no
            // FormatRow, border or separator call later in Init. Every Rtf call in the method
            // passes the same Black, Black, White colour triple, so only the first six arguments
            // tell the calls apart.
            Rtf("p00", "4X", Fonts.Arial9, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 block: nine Arial10 columns, all HCenter with the flag set. Its patterns differ
            // from p00 in two places: "19X" instead of "18X" in the second call and "12X" instead
            // of "11X" in the last.
            Rtf("p21", "4X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21's nine calls one for one. The two keys differ only in the later
            // FormatRow arguments and in the border they get: p21 gets a TopBorder and p22 a
            // BottomBorder.
            Rtf("p22", "4X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 block: nine Arial10 columns mixing plain "X"/"Y" patterns, numeric patterns,
            // date patterns and "########" patterns. P01 later repeats exactly the same nine
            // calls, and p03 repeats the patterns with different flags.
            Rtf("p01", "4X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19Y", Fonts.Arial10, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric pattern has the sectioned positive;negative;zero shape of .NET custom
            // numeric formats, with a single space as its third section, behind a leading "{".
            Rtf("p01", "{#### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three date columns all contain a yyyy.MM.dd pattern. Only the third of them has
            // the flag set in p01.
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "########", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "########", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 block: five HCenter columns without the flag, then four Right-aligned columns
            // with the flag. It is the only key whose TopBorder and BottomBorder start at 6
            // instead of 0.
            Rtf("p02", "4X", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last three p02 columns are the only Rtf calls that use Tahoma10Bold. The last of
            // the three uses the "{### ..." numeric pattern, while p01 and p03 use the "{#### ..."
            // pattern in their third column.
            Rtf("p02", "#######", Fonts.Tahoma10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#######", Fonts.Tahoma10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Tahoma10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 uses the same nine patterns, fonts and alignments as p01, in the same order. The
            // flag is false in all but the last call, where p01 has it true in every column except
            // the first two date columns.
            Rtf("p03", "4X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19Y", Fonts.Arial10, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "########", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "########", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m01 is a single Verdana8_5 column, HCenter. Later it is one of the keys passed to
            // SeparatorBeforeFirstColumn with false.
            Rtf("m01", "90X", Fonts.Verdana8_5, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e03 has three Arial11 columns. Only the third, "62Y", uses the bold variant.
            Rtf("e03", "3X", Fonts.Arial11, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "6X", Fonts.Arial11, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "62Y", Fonts.Arial11Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // k01 and k02 each have three Verdana9 columns ending in "53Y" with the bold font. In
            // k01 all three are bold. In k02 only the last is bold, and its first two patterns are
            // "4X" and "16X" instead of "10X" and "9X".
            Rtf("k01", "10X", Fonts.Verdana9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "53Y", Fonts.Verdana9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "4X", Fonts.Verdana9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "16X", Fonts.Verdana9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 is a separate key holding the same nine calls as p00, argument for argument.
            // Changing a column in one block does not change the other, so both must be edited if
            // they are to stay identical.
            Rtf("P00", "4X", Fonts.Arial9, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "18X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "6X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "6X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats p01's nine calls exactly. The later calls give P01 a FormatRow whose
            // first argument is 0 where p01 has 1, and the same TopBorder and BottomBorder
            // arguments as p01.
            Rtf("P01", "4X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "19Y", Fonts.Arial10, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{#### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "########", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "########", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w00 block: nine Arial9 columns, none bold. W00 later repeats these nine calls
            // exactly, and both keys get only a SeparatorBeforeFirstColumn call afterwards.
            Rtf("w00", "9X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "5X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "30Y", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Alignment.None appears only in the w and W keys. In w00 it covers the fourth through
            // eighth columns.
            Rtf("w00", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w21 block: nine Arial9 columns. Its patterns and fonts match w00 except that most
            // alignments are HCenter and most flags are true. Only the third column, "30Y", keeps
            // HLeft with the flag false.
            Rtf("w21", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "5X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "30Y", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w22 repeats w21's nine calls exactly. The two keys differ only in the first
            // FormatRow argument (2 for w21, 1 for w22) and get identical borders.
            Rtf("w22", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "5X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "30Y", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "14X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w01 block: the first three columns use Arial9Bold and the rest use Arial9. The fifth
            // and sixth columns carry numeric patterns, while w00 has "9X" with Alignment.None in
            // those places.
            Rtf("w01", "9X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "5X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "30Y", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This numeric pattern starts with "{" but has no closing "}", unlike the p-row
            // patterns. It has the same sectioned positive;negative;zero shape, ending in a
            // single-space third section.
            Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "13X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w02 repeats w01's nine calls exactly. It differs only in the first FormatRow
            // argument, 1 instead of 0, and gets the same TopBorder and BottomBorder arguments.
            Rtf("w02", "9X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "5X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "30Y", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w02", "13X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // W00 is a separate key holding the same nine calls as w00, argument for argument.
            Rtf("W00", "9X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "5X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "30Y", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "14X", Fonts.Arial9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // W01 matches w01 except for two patterns: the third column is "31Y" instead of "30Y"
            // and the last is "12X" instead of "13X".
            Rtf("W01", "9X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "5X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "31Y", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "12X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // W02 repeats W01's nine calls exactly. Its later FormatRow and border arguments are
            // also the same as W01's.
            Rtf("W02", "9X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "5X", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "31Y", Fonts.Arial9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W02", "12X", Fonts.Arial9, Alignment.HLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n01 and n02 each get a single "53X" column and differ only in font, Verdana9 versus
            // Verdana9Bold. The next four calls give them identical FormatRow and separator
            // settings.
            Rtf("n01", "53X", Fonts.Verdana9, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.HLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // FormatRow takes a key, five integers, a font and a colour. Every FormatRow call in
            // Init passes CourierNew12 and Black, so rows differ only through the five integers.
            FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            // SeparatorBeforeFirstColumn is called with false for n01, n02, p02, m01, e03, k01,
            // k02, w00 and W00. No other key is passed to it.
            base.SeparatorBeforeFirstColumn("n01", false);
            base.SeparatorBeforeFirstColumn("n02", false);
            // MarginesInit and Kopia are called once each with fixed literals, between the n-row
            // setup and the remaining p-row setup. They name no row key.
            base.MarginesInit(1, 5, 5, 2);
            Kopia(2);
            // The rest of the method formats the p, P, w and W keys. Calls for one key are not
            // always adjacent, for example p02's separator here and its FormatRow further down.
            base.SeparatorBeforeFirstColumn("p02", false);
            base.SeparatorBeforeFirstColumn("m01", false);
            base.SeparatorBeforeFirstColumn("e03", false);
            base.SeparatorBeforeFirstColumn("k01", false);
            base.SeparatorBeforeFirstColumn("k02", false);
            // p21 and p22 get different FormatRow integers: 2,0,3,3,0 and 1,0,3,0,3. p01, p02 and
            // p03 share 1,0,3,3,3.
            FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Every TopBorder and BottomBorder call passes 9 as its third argument. The second
            // argument is 0 for most keys, 6 for p02, and 1 for the W01 and W02 bottom borders.
            TopBorder("p21", 0, 9, 2, 3, KnownColor.Black);
            BottomBorder("p22", 0, 9, 2, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 9, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 9, 1, 3, 0, KnownColor.Black);
            // p02's borders start at 6 where p01's start at 0. p02's BottomBorder uses 2 as its
            // fourth argument where p01's uses 1.
            TopBorder("p02", 6, 9, 0, 3, KnownColor.Black);
            BottomBorder("p02", 6, 9, 2, 3, 0, KnownColor.Black);
            // p03 gets a BottomBorder but no TopBorder. It shares p02's BottomBorder arguments
            // apart from the starting 0.
            BottomBorder("p03", 0, 9, 2, 3, 0, KnownColor.Black);
            // P01 gets FormatRow integers 0,0,3,3,3 where p01 has 1,0,3,3,3. Its TopBorder and
            // BottomBorder arguments are identical to p01's.
            FormatRow("P01", 0, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 9, 0, 3, KnownColor.Black);
            BottomBorder("P01", 0, 9, 1, 3, 0, KnownColor.Black);
            base.SeparatorBeforeFirstColumn("w00", false);
            base.SeparatorBeforeFirstColumn("W00", false);
            // The w and W keys share the last three FormatRow integers 0,1,2. Only the first
            // integer varies: 2 for w21, 1 for w22 and w02, and 0 for w01, W01 and W02.
            FormatRow("w21", 2, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w22", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            // The w01, w02, W01 and W02 bottom borders pass 15 as the sixth argument. Every other
            // BottomBorder call in Init passes 0 there.
            FormatRow("w01", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("w01", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("w01", 0, 9, 1, 2, 15, KnownColor.Black);
            // w02's FormatRow is the same as w01's except for the first argument, 1 instead of 0.
            // Its borders copy w01's arguments exactly.
            FormatRow("w02", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("w02", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("w02", 0, 9, 1, 2, 15, KnownColor.Black);
            // w21 and w22 get a TopBorder and a BottomBorder with the same 0,9,1,2 arguments.
            // Their BottomBorder sixth argument is 0 rather than the 15 used by the w01 and w02
            // rows.
            TopBorder("w21", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("w21", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("w22", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("w22", 0, 9, 1, 2, 0, KnownColor.Black);
            // W01 gets the same FormatRow integers as w01. Its BottomBorder starts at 1 instead of
            // 0.
            FormatRow("W01", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("W01", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("W01", 1, 9, 1, 2, 15, KnownColor.Black);
            // W02 gets FormatRow and border arguments identical to W01's. This is the last call of
            // Init, and nothing after it changes the registered layout.
            FormatRow("W02", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("W02", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("W02", 1, 9, 1, 2, 15, KnownColor.Black);
        }
    }
}
