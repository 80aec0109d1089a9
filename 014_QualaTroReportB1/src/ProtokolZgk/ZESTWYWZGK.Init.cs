/*
 * Sets up the layout of the ZESTWYWZGK report by overriding Init from ReportBase. It only makes
 * setup calls and reads no report data. First, Rtf registers cell entries under short row keys:
 * x00 to x04 in CourierNew10 and DarkSlateGray, and p00 to p06, P01, p21 and p22 in Arial8. Next
 * come four page-level calls with literal arguments. Last, FormatRow, SeparatorBeforeFirstColumn,
 * TopBorder and BottomBorder apply row settings under the same key strings, and these shared
 * strings are the only link between a row's cells and its row settings. In this method, every Rtf
 * call for a key comes before any row-level call that names that key.
 */
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.B1.ProtokolZgk
{
    public partial class ZESTWYWZGK : ReportBase

    {

       
        
        /// <summary>
        /// Runs as one straight sequence of calls, with no branching, no loops and no return value.
        /// Its whole effect is whatever the called methods do with their arguments, and running it
        /// twice would issue every call a second time.
        /// </summary>
        public override void Init()

        {

            // Each of the keys x00 to x04 gets exactly three Rtf entries, while every p or P key
            // gets ten. All fifteen x entries use CourierNew10, DarkSlateGray in the first two
            // colour slots and White in the third. All three x00 entries are aligned right.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // All three x01 entries are centred. Later, x01 is the only x key to get a TopBorder
            // call, and the only one whose FormatRow has a nonzero fourth argument.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 is aligned left, centre, right across its three entries. It differs from x03
            // only in the alignment of the last entry.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x03 is aligned left, centre, left. Its FormatRow arguments below match x02 exactly,
            // so the two rows differ only in this last alignment.
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose entries pass false as the fifth argument. Its alignments
            // run left, right, right.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 gets ten centred entries in Arial8 and Black. The codes are 3X, then two 33X,
            // then seven 8X.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 repeats p21's ten entries argument for argument. Below, the two keys also share
            // identical border calls, so they differ only in the first FormatRow argument: 2 for
            // p21 and 1 for p22.
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 is the only key registered with Red in all three colour slots. Its first three
            // entries are aligned left, right, right, like the p01 group. This method makes no
            // FormatRow, separator or border call for p00.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // default(Alignment) passes the enum's zero value, whichever member that is, because
            // the enum's definition is not visible in this code. This applies to all seven
            // remaining p00 entries: this 6X entry and the six 8X entries after it.
            Rtf("p00", "6X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "8X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "8X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "8X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "8X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "8X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "8X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 sets the entry pattern that P01 and p02 to p06 repeat. It is a 3X entry aligned
            // left, two 33X entries aligned right, a ###### entry, then six braced numeric
            // patterns, all aligned left. Across this group, only the boolean fifth argument
            // changes from key to key.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "######", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The braced text has the three semicolon-separated sections of a .NET custom numeric
            // format. The first section applies to positive values, the second to negative values
            // with an explicit leading minus, and the third to zero. Each section fixes two
            // decimal places, and spaces sit between the digit placeholders. For example,
            // 1234567.5 is rendered with the first section and shows two decimals, .50.
            Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01 differs from p01 only in the case of its first letter. Its ten Rtf entries and
            // both border calls below match p01 exactly. Its FormatRow passes 0 as the first
            // argument where p01 passes 2.
            Rtf("P01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "######", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // In p02, the first two entries pass false as the fifth argument and all the others
            // pass true. p03 follows the same pattern, and the two keys also share their border
            // arguments.
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "33X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "######", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 matches p02 entry for entry. Below, its FormatRow passes 1 as the first argument
            // instead of 0.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "33X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "######", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // In p04, only the first entry passes false. p05 and p06 follow the same pattern, so
            // the three keys share identical Rtf entries and differ only in their FormatRow and
            // border arguments.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "######", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 matches p04 and p06 entry for entry. Below, its FormatRow first argument is 0
            // and both of its borders use 3 as the first argument.
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "######", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p06 closes the group of keys shaped like p01. Like p04 and p05, it also gets
            // SeparatorBeforeFirstColumn with false below.
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "######", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // These four calls take no row key, unlike the Rtf calls before them and the row-level
            // calls after them.
            Rozmiar(0, 0);

            MarginesInit(1, 5, 5, 2);

            Orientacja(true);

            Skala(1, 100);

            // SeparatorBeforeFirstColumn is called only for x04, p04, p05 and p06, always with
            // false. No other key gets this call.
            SeparatorBeforeFirstColumn("x04", false);

            // Every FormatRow call passes 0 as its second argument. The third argument is 5 for
            // all x keys and 0 for all p keys. For x01 the values are 4, 0, 5, 4, 2. x02 and x03
            // use 0, 0, 5, 0, 0, and x04 uses 1, 0, 5, 0, 2.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // The x01 border pair uses 3 as the second argument, where every p key uses 10. Its
            // TopBorder passes 1 as the third argument, where every p key's TopBorder passes 0.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);

            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 get FormatRow but no border calls, so only x01 and x04 receive the
            // DarkSlateGray border settings.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04's BottomBorder uses the same arguments as x01's, 0, 3, 1, 2, 0, but x04 gets no
            // TopBorder.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p04", false);

            SeparatorBeforeFirstColumn("p05", false);

            SeparatorBeforeFirstColumn("p06", false);

            // Each FormatRow call for a p key passes CourierNew12 and Black with 4, 4 as the
            // fourth and fifth arguments. Only the first argument varies: 2 for p01, p04 and p21;
            // 1 for p03, p06 and p22; 0 for P01, p02 and p05. The Rtf entries for these same keys
            // use Arial8.
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p02", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p03", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p04", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p05", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p06", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p21", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p22", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            // Each BottomBorder call passes 1 as its third argument and 0 as its fifth. For p01
            // and P01, both border calls use 0 as the first argument.
            TopBorder("p01", 0, 10, 0, 4, KnownColor.Black);

            BottomBorder("p01", 0, 10, 1, 4, 0, KnownColor.Black);

            TopBorder("P01", 0, 10, 0, 4, KnownColor.Black);

            BottomBorder("P01", 0, 10, 1, 4, 0, KnownColor.Black);

            // p02, p03 and p05 use 3 as the first argument on both TopBorder and BottomBorder.
            TopBorder("p02", 3, 10, 0, 4, KnownColor.Black);

            BottomBorder("p02", 3, 10, 1, 4, 0, KnownColor.Black);

            TopBorder("p03", 3, 10, 0, 4, KnownColor.Black);

            BottomBorder("p03", 3, 10, 1, 4, 0, KnownColor.Black);

            // p04 is the only key whose TopBorder and BottomBorder calls differ in their first
            // argument: 0 on the top border and 2 on the bottom.
            TopBorder("p04", 0, 10, 0, 4, KnownColor.Black);

            BottomBorder("p04", 2, 10, 1, 4, 0, KnownColor.Black);

            TopBorder("p05", 3, 10, 0, 4, KnownColor.Black);

            BottomBorder("p05", 3, 10, 1, 4, 0, KnownColor.Black);

            // p06 uses 2 as the first argument on both borders, which matches p04's bottom border
            // but not its top.
            TopBorder("p06", 2, 10, 0, 4, KnownColor.Black);

            BottomBorder("p06", 2, 10, 1, 4, 0, KnownColor.Black);

            // p21 and p22 use the same border arguments as p01 and P01, with 0 as the first
            // argument on both calls.
            TopBorder("p21", 0, 10, 0, 4, KnownColor.Black);

            BottomBorder("p21", 0, 10, 1, 4, 0, KnownColor.Black);

            // This is the last call in Init. p22's border pair is identical to p21's, so the two
            // rows get the same borders.
            TopBorder("p22", 0, 10, 0, 4, KnownColor.Black);

            BottomBorder("p22", 0, 10, 1, 4, 0, KnownColor.Black);
        }
    }
}
