/*
 * Defines the layout of a printed report of amounts per account (KONTO) with a closing total block
 * (RAZEM), on top of ReportBase. Init registers the columns of each row style: x00 to x04 with
 * three columns each and p00 to p07 with eight each. It then sets margins, scale, row formats and
 * borders for those styles. A03 and A04 each print one block as two rows, styled p06 then p07, by
 * first filling the shared field tm with a column-to-entry table and then calling DTVDru. The
 * styles they use must therefore be registered by Init before either method prints.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using QualaTro.Algor;
namespace QualaTro.Report.S1
{
namespace StWydruki3
{
public partial class STKONTAKOSZT : ReportBase 
{ dynamic lpk;
/// <summary>
/// Zestawienie kosztow na kontach
/// </summary>   
    public void A03()
    {
        // A03 resets lpk to 0 each time it runs; A04 does not touch it.
        lpk = 0;
        // The eight entries line up with the eight p06 columns registered in Init, in the same
        // order: the 2X column, the 28Z column, the 6X column, then five amount columns. Here the
        // 28Z and 6X columns get 1 and 2, and the amount columns get the odd numbers 3, 5, 7, 9,
        // 11.
        tm = Tabl(-1, 1, 2, 3, 5, 7, 9, 11);
        // The table goes in by the field name "tm", not as a value. So tm must be reassigned
        // before each DTVDru call that needs a different layout, which is why the assignment and
        // the call alternate.
        DTVDru ("KONTO" , "p06", "tm");
        // For the second row only the first four amount columns carry numbers, the even ones 4, 6,
        // 8, 10. The first three columns and the last amount column are -1, so the two rows
        // interleave odd and even entries under the same headings.
        tm = Tabl(-1, -1, -1, 4, 6, 8, 10, -1);
        DTVDru ("KONTO" , "p07", "tm");
        // DTVRemove runs only after both rows of the block are printed, since both DTVDru calls
        // above name the same "KONTO" source.
        DTVRemove ("KONTO");
    }

    /// <summary>
    /// Prints the RAZEM block the same way A03 prints KONTO, with the same p06/p07 styles and the
    /// same second-row table. It differs only in the first-row table and in leaving lpk unchanged.
    /// </summary>
    public void A04()
    {
        // Unlike A03, position 2 (the 6X column) is -1 here instead of 2, so the only number the
        // first total row shows outside the amount columns is entry 1.
        tm = Tabl(-1, 1, -1, 3, 5, 7, 9, 11);
        DTVDru ("RAZEM" , "p06", "tm");
        tm = Tabl(-1, -1, -1, 4, 6, 8, 10, -1);
        DTVDru ("RAZEM" , "p07", "tm");
        // As in A03, removal comes last, after both p07 and p06 rows have used "RAZEM".
        DTVRemove ("RAZEM");
    }

    /// <summary>
    /// Each Rtf call appends one column to the named row style, so the order of calls per style is
    /// the left-to-right column order. After the columns are set, the row-level settings (margins,
    /// scale, row formats, borders) follow.
    /// </summary>
    public override void Init()
    {
        // x00 to x04 each get three columns (37X, 5X, 34X) in CourierNew10 and DarkSlateGray. They
        // differ in alignment per column and, for x04, in the boolean argument.
        Rtf("x00", "37X", Fonts.CourierNew10,Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00", "5X", Fonts.CourierNew10,Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00", "34X", Fonts.CourierNew10,Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01", "37X", Fonts.CourierNew10,Alignment.MemoLeft,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01", "5X", Fonts.CourierNew10,Alignment.MemoLeft,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01", "34X", Fonts.CourierNew10,Alignment.MemoLeft,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02", "37X", Fonts.CourierNew10,Alignment.MemoRight,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02", "5X", Fonts.CourierNew10,Alignment.MemoLeft,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02", "34X", Fonts.CourierNew10,Alignment.Center,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03", "37X", Fonts.CourierNew10,Alignment.MemoRight,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03", "5X", Fonts.CourierNew10,Alignment.MemoLeft,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03", "34X", Fonts.CourierNew10,Alignment.MemoRight,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        // x04 is the only x style whose columns all pass false for the boolean argument.
        Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MemoRight,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Center,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
        // p00 has eight columns whose widths add up to 3+13+13+13+14+12+14+14 = 96. p00 gets no
        // FormatRow or border call later in Init.
        Rtf("p00", "3X", Fonts.Arial8, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p00", "13X", Fonts.Arial8, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p00", "13X", Fonts.Arial8, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p00", "13X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p00", "14X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p00", "12X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p00", "14X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p00", "14X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        // p01 and p02 share the same eight widths, which add up to 2+19+6+14+15+13+15+15 = 99.
        // They differ only in the alignment of the 6X column and the boolean of the 19X column.
        Rtf("p01", "2X", Fonts.Arial8, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p01", "19X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p01", "6X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p01", "14X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p01", "15X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p01", "13X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p01", "15X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p01", "15X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "2X", Fonts.Arial8, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "19X", Fonts.Arial8, Alignment.MemoLeft,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "6X", Fonts.Arial8, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "14X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "15X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "13X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "15X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p02", "15X", Fonts.Arial8, Alignment.MemoLeft,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        // p03 to p07 share one layout of 2X, 28Z and 6X columns followed by five amount columns.
        // That gives eight columns, matching the eight-entry tm tables in A03 and A04.
        Rtf("p03", "2X", Fonts.Arial8, Alignment.Center,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p03", "28Z", Fonts.Arial8Bold, Alignment.Left,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p03", "6X", Fonts.Arial8, Alignment.Left,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        // This is a .NET custom numeric format with three sections (positive; negative; zero).
        // Amounts get two decimals, negatives get a leading minus, and a zero prints as a single
        // space, so empty amounts stay blank.
        Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        // In p03 and p04 only the last amount column passes true for the boolean argument; in p05,
        // p06 and p07 every amount column does.
        Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        // p04 repeats the p03 columns but in DarkBlue for all three colour arguments.
        Rtf("p04", "2X", Fonts.Arial8, Alignment.Center,false, KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "28Z", Fonts.Arial8Bold, Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "6X", Fonts.Arial8, Alignment.Left,false, KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,false, KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,true, KnownColor.DarkBlue,KnownColor.DarkBlue, KnownColor.White);
        // p05 uses plain Arial8 for the 28Z column, where p03 and p04 use Arial8Bold.
        Rtf("p05", "2X", Fonts.Arial8, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p05", "28Z", Fonts.Arial8, Alignment.Left,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p05", "6X", Fonts.Arial8, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        // p06 and p07 are the two styles A03 and A04 print with. Every column is Arial8Bold, so
        // both rows of a KONTO or RAZEM block come out bold.
        Rtf("p06", "2X", Fonts.Arial8Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p06", "28Z", Fonts.Arial8Bold, Alignment.Left,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p06", "6X", Fonts.Arial8Bold, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "2X", Fonts.Arial8Bold, Alignment.Center,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "28Z", Fonts.Arial8Bold, Alignment.Left,false, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "6X", Fonts.Arial8Bold, Alignment.Left,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.MemoRight,true, KnownColor.Black,KnownColor.Black, KnownColor.White);
        // Margins and scale are set once for the whole report, after all column definitions.
        MarginesInit(0, 5, 0, 0);
        Skala (100, 100);
        // Applies only to x04, whose columns are the ones registered above with the boolean set to
        // false.
        SeparatorBeforeFirstColumn ("x04", false);
        // The x rows are formatted with CourierNew10 and DarkSlateGray, matching the fonts and
        // colours of their Rtf columns. x01 and x04 also get borders here, while x02 and x03 do
        // not.
        FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
        TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
        BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
        FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
        BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
        // Every p row from p01 to p07 is formatted with CourierNew12 and Black, even though their
        // Rtf columns use Arial8 or Arial8Bold.
        FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        // p01 and p02 use 3 in the fourth border argument; p03 to p07 use 2, matching the
        // difference in their FormatRow calls.
        TopBorder("p01", 0, 8, 1, 3, KnownColor.Black);
        BottomBorder("p01", 0, 8, 1, 3, 0, KnownColor.Black);
        TopBorder("p02", 0, 8, 1, 3, KnownColor.Black);
        BottomBorder("p02", 0, 8, 1, 3, 0, KnownColor.Black);
        TopBorder("p03", 0, 8, 1, 2, KnownColor.Black);
        BottomBorder("p03", 0, 8, 1, 2, 0, KnownColor.Black);
        TopBorder("p04", 0, 8, 1, 2, KnownColor.Black);
        BottomBorder("p04", 0, 8, 1, 2, 0, KnownColor.Black);
        // p05 is the only style that passes 0 instead of 8 as the second argument on both its top
        // and bottom border.
        TopBorder("p05", 0, 0, 1, 2, KnownColor.Black);
        BottomBorder("p05", 0, 0, 1, 2, 0, KnownColor.Black);
        // p06 uses 8 on its top border and 0 on its bottom, while p07 uses 0 on top and 8 on the
        // bottom. This matches the order A03 and A04 print them, p06 first and p07 directly
        // beneath, so the edge between the two rows differs from the block's outer edges.
        TopBorder("p06", 0, 8, 1, 2, KnownColor.Black);
        BottomBorder("p06", 0, 0, 1, 2, 0, KnownColor.Black);
        TopBorder("p07", 0, 0, 1, 2, KnownColor.Black);
        BottomBorder("p07", 0, 8, 1, 2, 0, KnownColor.Black);
    }
    }
    }
}
