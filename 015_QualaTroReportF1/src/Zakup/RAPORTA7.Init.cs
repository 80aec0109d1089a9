/*
 * Overriding Init, it builds the cell and row layout of the RAPORTA7 report from hard-coded
 * arguments. A long run of Rtf calls gives each string row id an ordered list of cells. Each cell
 * gets a mask, font, alignment, bold flag, left and right border colour and background. After
 * that, a shorter tail calls Orientacja, SeparatorBeforeFirstColumn, FormatRow, TopBorder and
 * BottomBorder on some of those ids. The two phases are linked only by matching id strings. The
 * ids include "p00"/"P00" and "p03"/"P03", so an edit made under one spelling does not reach the
 * calls made under the other.
 */
namespace QualaTro.Report.F1.Zakup
{
    using QualaTro.Algor;

    using System.Drawing;

    public partial class RAPORTA7 : ReportBase
    {
        /// <summary>
        /// Takes no parameters and reads no instance state. Every argument below is a string or
        /// number literal, a Fonts member or a KnownColor value. The calls run top to bottom: all
        /// 157 Rtf registrations come first, then the orientation and per-row settings. Every id
        /// named in the tail also appears in an Rtf call above it.
        /// </summary>
        public override void Init()
        {
            // x00 through x04 each get three Rtf calls, always with masks 37X, 5X and 43X in that
            // order. All use CourierNew10 with DarkSlateGray borders. Calls sharing an id are told
            // apart only by their order, so reordering lines inside a group changes which settings
            // come first, second or third. x00 is bold and right-aligned in all three cells.
            Rtf(id: "x00", maska: "37X", font: Fonts.CourierNew10, align: Alignment.Right, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x00", maska: "5X", font: Fonts.CourierNew10, align: Alignment.Right, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x00", maska: "43X", font: Fonts.CourierNew10, align: Alignment.Right, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            // x01 has the same settings as x00 but is left-aligned. x01 is the only x row that
            // receives a TopBorder call and the only FormatRow call written with named arguments.
            Rtf(id: "x01", maska: "37X", font: Fonts.CourierNew10, align: Alignment.Left, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x01", maska: "5X", font: Fonts.CourierNew10, align: Alignment.Left, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x01", maska: "43X", font: Fonts.CourierNew10, align: Alignment.Left, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            // x02 and x03 mix alignment per cell: x02 runs Center, Left, Right and x03 runs
            // Center, Left, Center. Otherwise both match x00.
            Rtf(id: "x02", maska: "37X", font: Fonts.CourierNew10, align: Alignment.Center, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x02", maska: "5X", font: Fonts.CourierNew10, align: Alignment.Left, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x02", maska: "43X", font: Fonts.CourierNew10, align: Alignment.Right, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x03", maska: "37X", font: Fonts.CourierNew10, align: Alignment.Center, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x03", maska: "5X", font: Fonts.CourierNew10, align: Alignment.Left, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x03", maska: "43X", font: Fonts.CourierNew10, align: Alignment.Center, bold: true, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            // x04 is the only x row registered with bold: false. Its cells are aligned Center,
            // Right, Right.
            Rtf(id: "x04", maska: "37X", font: Fonts.CourierNew10, align: Alignment.Center, bold: false, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x04", maska: "5X", font: Fonts.CourierNew10, align: Alignment.Right, bold: false, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            Rtf(id: "x04", maska: "43X", font: Fonts.CourierNew10, align: Alignment.Right, bold: false, borderL: KnownColor.DarkSlateGray, borderR: KnownColor.DarkSlateGray, tlo: KnownColor.White);
            // p00 gets fifteen cells, all Arial8, bold, with Red borders. The masks run 5X, 6X,
            // 4X, 2X, 9X, 30X, 4X, 3X, 22X, 9X, 9X, 12X, 11X, 12X, 25X. P00 further down repeats
            // exactly this sequence, so a change here is not reflected there.
            Rtf(id: "p00", maska: "5X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "2X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "30X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            // The seventh and eighth p00 cells use Alignment.None instead of Left. P00 does the
            // same at the same positions.
            Rtf(id: "p00", maska: "4X", font: Fonts.Arial8, align: Alignment.None, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "3X", font: Fonts.Arial8, align: Alignment.None, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "22X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "11X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p00", maska: "25X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            // p01 and p02 each get fifteen Arial8 bold cells with Navy borders. Compared with p00,
            // they start with 6X instead of 5X and use 3X instead of 2X in the fourth cell. They
            // also use 17X instead of 22X in the ninth cell. Only their seventh cell is left at
            // Alignment.None.
            Rtf(id: "p01", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "30X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "4X", font: Fonts.Arial8, align: Alignment.None, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "17X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "11X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p01", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            // p01 ends with 25Z where p00 and p02 end with 25X. This is the only difference
            // between the p01 and p02 argument lists.
            Rtf(id: "p01", maska: "25Z", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            // p02 repeats p01 cell for cell, apart from its final mask.
            Rtf(id: "p02", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "30X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "4X", font: Fonts.Arial8, align: Alignment.None, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "17X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "11X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            Rtf(id: "p02", maska: "25X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Navy, borderR: KnownColor.Navy, tlo: KnownColor.White);
            // p03 switches to Black borders. Its first four cells repeat the p01 masks. The fifth
            // cell is 13Z in the smaller Arial7 font and the sixth is 30Z, both right-aligned.
            // From the tenth cell on, the X masks of the earlier rows give way to two Add.MM.yyyy
            // masks and three numeric masks.
            Rtf(id: "p03", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // Across the whole method, Arial7 is used only in this 13Z cell and the matching one
            // in P03.
            Rtf(id: "p03", maska: "13Z", font: Fonts.Arial7, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "30Z", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "17X", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // Both Add.MM.yyyy cells of p03 use Arial9, which is larger than the Arial8 of the
            // rest of the row. p05 uses the same mask in Arial8, and P03 copies the Arial9 choice.
            Rtf(id: "p03", maska: "Add.MM.yyyy", font: Fonts.Arial9, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "Add.MM.yyyy", font: Fonts.Arial9, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // Each numeric mask has three semicolon-separated sections. The first is a digit
            // pattern with space-separated groups and two decimals. The second is the same pattern
            // preceded by a minus sign. The third is empty. p03, p04, p05 and P03 all use this
            // exact string, centered.
            Rtf(id: "p03", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "p03", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // p03 ends with 25Z. P03 is otherwise a close copy of this row, but it ends with 25X
            // and also has 30X in place of this row's 30Z.
            Rtf(id: "p03", maska: "25Z", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // p04 is the only p row set entirely in Arial9 with MediumBlue borders. Its first ten
            // cells are not bold, and its last five (11X, the three numeric masks and 25X) are
            // bold. It has fifteen cells, like the rows before it.
            Rtf(id: "p04", maska: "5X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "5X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "4X", font: Fonts.Arial9, align: Alignment.Center, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "3X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "9X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "30X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "4X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "3X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "17X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            // Where p03 and p05 place their two Add.MM.yyyy masks, p04 instead has an 8X cell
            // aligned Left and an 11X cell aligned Center.
            Rtf(id: "p04", maska: "8X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            // This 11X cell is the first bold cell in p04. Every cell after it in the row is bold
            // as well.
            Rtf(id: "p04", maska: "11X", font: Fonts.Arial9, align: Alignment.Center, bold: true, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial9, align: Alignment.Center, bold: true, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial9, align: Alignment.Center, bold: true, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            Rtf(id: "p04", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial9, align: Alignment.Center, bold: true, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            // p04 ends with 25X right-aligned, whereas p03 and p05 end with 25Z.
            Rtf(id: "p04", maska: "25X", font: Fonts.Arial9, align: Alignment.Right, bold: true, borderL: KnownColor.MediumBlue, borderR: KnownColor.MediumBlue, tlo: KnownColor.White);
            // p05 has Red borders like p00 but follows the p03 cell layout. It differs from p03 in
            // three places: 5X as its second mask, 9X in Arial8 as its fifth (p03 has 13Z in
            // Arial7), and Arial8 for its two Add.MM.yyyy cells.
            Rtf(id: "p05", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "5X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "9X", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            // Like p03, p05 uses 30Z in the sixth cell, right-aligned.
            Rtf(id: "p05", maska: "30Z", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "17X", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "Add.MM.yyyy", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "Add.MM.yyyy", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "p05", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            // p05 is the last of the 15-cell p rows before the shorter p07 and p08 groups. No p06
            // id is registered in this method.
            Rtf(id: "p05", maska: "25Z", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            // p07 and p08 have identical argument lists of eleven cells each, all Arial9, not
            // bold, with CadetBlue borders. Both start with a right-aligned 10X and a 1X cell.
            // Three cells are set to Alignment.None: 18X, the first 3X and 2X.
            Rtf(id: "p07", maska: "10X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p07", maska: "1X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            // The 18X and the following 3X cell are both set to Alignment.None. The next 3X cell,
            // by contrast, is aligned Left.
            Rtf(id: "p07", maska: "18X", font: Fonts.Arial9, align: Alignment.None, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p07", maska: "3X", font: Fonts.Arial9, align: Alignment.None, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p07", maska: "3X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p07", maska: "19X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p07", maska: "19X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p07", maska: "2X", font: Fonts.Arial9, align: Alignment.None, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            // These numeric masks differ from the ones above. Each section has a longer run of
            // digit placeholders, with fewer separating spaces, before the last groups. The third
            // section is a single space rather than empty. p07 and p08 are the only rows that use
            // this variant.
            Rtf(id: "p07", maska: "{######## ### ##0.00;-######## ### ##0.00; }", font: Fonts.Arial9, align: Alignment.Center, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p07", maska: "{######## ### ##0.00;-######## ### ##0.00; }", font: Fonts.Arial9, align: Alignment.Center, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            // p07 ends with 25X right-aligned and not bold, unlike the bold final cells of the p
            // rows above.
            Rtf(id: "p07", maska: "25X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            // p08 repeats p07 cell for cell. In the layout calls below, both rows appear only in a
            // SeparatorBeforeFirstColumn call.
            Rtf(id: "p08", maska: "10X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "1X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "18X", font: Fonts.Arial9, align: Alignment.None, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "3X", font: Fonts.Arial9, align: Alignment.None, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "3X", font: Fonts.Arial9, align: Alignment.Left, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "19X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "19X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "2X", font: Fonts.Arial9, align: Alignment.None, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "{######## ### ##0.00;-######## ### ##0.00; }", font: Fonts.Arial9, align: Alignment.Center, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "{######## ### ##0.00;-######## ### ##0.00; }", font: Fonts.Arial9, align: Alignment.Center, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            Rtf(id: "p08", maska: "25X", font: Fonts.Arial9, align: Alignment.Right, bold: false, borderL: KnownColor.CadetBlue, borderR: KnownColor.CadetBlue, tlo: KnownColor.White);
            // P00 is an exact copy of p00's fifteen calls; only the case of the id differs.
            // Neither p00 nor P00 is named by any layout call below, so they are configured
            // through Rtf alone.
            Rtf(id: "P00", maska: "5X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "2X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "30X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "4X", font: Fonts.Arial8, align: Alignment.None, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "3X", font: Fonts.Arial8, align: Alignment.None, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "22X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "9X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "11X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "12X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            Rtf(id: "P00", maska: "25X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Red, borderR: KnownColor.Red, tlo: KnownColor.White);
            // P03 copies p03 except in two cells: it has 30X and 25X where p03 has 30Z and 25Z.
            // Below, it receives the same FormatRow, TopBorder and BottomBorder arguments as p03.
            Rtf(id: "P03", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "6X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // This P03 cell matches p03's fifth cell: 13Z, Arial7, right-aligned.
            Rtf(id: "P03", maska: "13Z", font: Fonts.Arial7, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "30X", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "4X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "3X", font: Fonts.Arial8, align: Alignment.Left, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "17X", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // The Add.MM.yyyy cells of P03 use Arial9, as in p03 rather than p05.
            Rtf(id: "P03", maska: "Add.MM.yyyy", font: Fonts.Arial9, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "Add.MM.yyyy", font: Fonts.Arial9, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "{## ### ### ##0.00;-## ### ### ##0.00;}", font: Fonts.Arial8, align: Alignment.Center, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            Rtf(id: "P03", maska: "25X", font: Fonts.Arial8, align: Alignment.Right, bold: true, borderL: KnownColor.Black, borderR: KnownColor.Black, tlo: KnownColor.White);
            // Orientation is set once, after every Rtf call, and is given horiz: true.
            this.Orientacja(horiz: true);
            // The first-column separator is switched off for x04, p04, p07 and p08 only. No other
            // id gets a SeparatorBeforeFirstColumn call, and every call in this method passes sep:
            // false.
            this.SeparatorBeforeFirstColumn(id: "x04", sep: false);
            // This is the one FormatRow call with named arguments. It shows the parameter order
            // l0, lx, l, r0, rx, czc, czk. The positional calls below pass seven values in the
            // same order. For x01 the values are l0 4, lx 0, l 5, r0 4 and rx 2.
            this.FormatRow(id: "x01", l0: 4, lx: 0, l: 5, r0: 4, rx: 2, czc: Fonts.CourierNew10, czk: KnownColor.DarkSlateGray);
            // x01 is the only row with both a TopBorder and a BottomBorder in DarkSlateGray.
            // BottomBorder takes one more integer than TopBorder, and that extra integer is 0 in
            // every call here.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // x01 and x04 share these bottom-border integers: 0, 3, 1, 2, 0.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow values: only the third value (l) is nonzero, at
            // 5. Neither row gets a border call.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 by a first value of 1 and a fifth value of 2. Like x01,
            // it gets a bottom border, but unlike x01 it gets no top border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p04, p07 and p08 get the same separator setting as x04. For p07 and p08, this is
            // their only layout call after Rtf.
            this.SeparatorBeforeFirstColumn(id: "p04", sep: false);
            this.SeparatorBeforeFirstColumn(id: "p07", sep: false);
            this.SeparatorBeforeFirstColumn(id: "p08", sep: false);
            // Every p-family row passed to FormatRow uses CourierNew12 and Black, even though its
            // Rtf cells use Arial fonts. The values differ only in the first argument: 1 for p01,
            // 2 for p02, and 4 for p03, p04, p05 and P03. The remaining integers are always 0, 0,
            // 3, 3.
            this.FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p02 takes the same layout calls as p01, with 2 in place of 1 as the first FormatRow
            // value.
            this.FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each bordered p row gets a TopBorder and BottomBorder pair with matching integers.
            // These run from 0 to 15 with 0 and 3 as the next two values, except for p04.
            this.TopBorder("p01", 0, 15, 0, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 15, 0, 3, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 15, 0, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 15, 0, 3, 0, KnownColor.Black);
            // p03, p04, p05 and P03 each follow the same three-call pattern: FormatRow, then
            // TopBorder, then BottomBorder.
            this.FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p03", 0, 15, 0, 3, KnownColor.Black);
            this.BottomBorder("p03", 0, 15, 0, 3, 0, KnownColor.Black);
            // p04 uses the same FormatRow values as p03 and p05, although its Rtf cells are Arial9
            // with MediumBlue borders.
            this.FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p04's top and bottom borders start at 11 instead of 0, while the 15, 0 and 3 that
            // follow are shared with the other p rows.
            this.TopBorder("p04", 11, 15, 0, 3, KnownColor.Black);
            this.BottomBorder("p04", 11, 15, 0, 3, 0, KnownColor.Black);
            // p05 uses exactly the FormatRow and border arguments of p03.
            this.FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p05", 0, 15, 0, 3, KnownColor.Black);
            this.BottomBorder("p05", 0, 15, 0, 3, 0, KnownColor.Black);
            // P03 gets exactly the p03 values, so its row layout matches p03 even though two of
            // its Rtf masks differ.
            this.FormatRow("P03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("P03", 0, 15, 0, 3, KnownColor.Black);
            this.BottomBorder("P03", 0, 15, 0, 3, 0, KnownColor.Black);
        }
    }
}
