/*
 * Sets up the report layout in one Init override. It first registers cell formats for blocks p00
 * through p05 and z00 and z01 with repeated Rtf calls. It then sets Rozmiar and Kopia and turns
 * off the separator before the first column for p04, p05 and z01. Finally it gives p01 through p05
 * and z01 row formats with top and bottom borders. The later calls refer back to the same block
 * names, so renaming a block means changing every call that uses it.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
  public partial class XXXXZAMFORMULARZ : ReportBase
  {
    override public void Init()
    {
      #region Define used fonts and colors

      // Omitted named arguments keep Rtf's defaults; this call sets only the alignment, while the
      // next one also sets a font.
      Rtf("p00", "3X", al: Alignment.Left);
      // default(Alignment) is the enum's zero value, which need not be Left, so this cell can
      // align differently from the one before it.
      Rtf("p00", "35X", fo: Fonts.Arial8, al: default(Alignment));
      Rtf("p00", "5X");
      Rtf("p00", "8X");
      Rtf("p00", "11X");
      Rtf("p00", "11X");
      Rtf("p00", "23X");

      // p01 and p02 get identical cell specs; the two rows differ only in the margin FormatRow
      // gives them below, 2 against 1.
      Rtf("p01", "5X");
      Rtf("p01", "37X", fo: Fonts.Arial8);
      Rtf("p01", "11X");
      Rtf("p01", "12X");
      Rtf("p01", "11X");
      Rtf("p01", "10X");
      Rtf("p01", "17X");

      Rtf("p02", "5X");
      Rtf("p02", "37X", fo: Fonts.Arial8);
      Rtf("p02", "11X");
      Rtf("p02", "12X");
      Rtf("p02", "11X");
      Rtf("p02", "10X");
      Rtf("p02", "17X");

      Rtf("p03", "5X", al: Alignment.Left);
      Rtf("p03", "37Y", al: Alignment.Left);
      Rtf("p03", "11X", al: Alignment.Left);
      // These three cells share a pattern written as positive, negative and zero sections
      // separated by semicolons, with a single space as the zero section, so a zero amount is
      // meant to print blank.
      Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, al: Alignment.Right);
      Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, al: Alignment.Right);
      Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, al: Alignment.Right);
      Rtf("p03", "23Y", Fonts.Arial9, al: Alignment.Left);

      // From here the arguments are positional, in the order font, alignment, then a flag that is
      // false for every p04 and p05 cell.
      Rtf("p04", "5X", Fonts.Arial8, Alignment.Left, false);
      Rtf("p04", "36X", Fonts.Arial8, default(Alignment), false);
      Rtf("p04", "11X", Fonts.Arial8, Alignment.Center, false);
      Rtf("p04", "12X", Fonts.Arial8, Alignment.Center, false);
      // The last three p04 cells switch to Arial9Bold, while the rest of the row stays Arial8.
      Rtf("p04", "11X", Fonts.Arial9Bold, Alignment.Center, false);
      Rtf("p04", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, false);
      Rtf("p04", "17X", Fonts.Arial9Bold, Alignment.Left, false);

      Rtf("p05", "5X", Fonts.Arial8, Alignment.Left, false);
      Rtf("p05", "37X", Fonts.Arial8, Alignment.Center, false);
      Rtf("p05", "11X", Fonts.Arial8, Alignment.Center, false);
      Rtf("p05", "12X", Fonts.Arial8, Alignment.Center, false);
      Rtf("p05", "11X", Fonts.Arial8, Alignment.Center, false);
      Rtf("p05", "11X", Fonts.Arial8, Alignment.Center, false);
      Rtf("p05", "17X", Fonts.Arial8, Alignment.Center, false);

      // z00 passes true for the flag where z01 passes false, and z00 gets no FormatRow or borders
      // below.
      Rtf("z00", "94X", Fonts.Arial8, Alignment.Left, true);
      Rtf("z01", "94Y", Fonts.Arial8, Alignment.Left, false);

      #endregion Define used fonts and colors

      // Define page layout

      Rozmiar(0, 0);
      Kopia(2);

      #region Top area (block [p00])
      // Only p04, p05 and z01 are passed to this call; p00 to p03 are not.
      SeparatorBeforeFirstColumn("p04", false);
      SeparatorBeforeFirstColumn("p05", false);
      SeparatorBeforeFirstColumn("z01", false);
      #endregion Top area (block [p00])

      #region Row formats

      // Format rows
      FormatRow("p01", margin: 2, first: 0, totalCells: 3, rowHeightLines: 5, rowHeightLinesPrintable: 5,
        font: Fonts.CourierNew12, color: KnownColor.Black);
      // p01 to p04 pass 0 and 7 to the border calls, while p05 and z01 pass 0 and 0; each lines
      // value matches that row's rowHeightLines.
      TopBorder("p01", 0, 7, 1, lines: 5, color: KnownColor.Black);
      BottomBorder("p01", 0, 7, width: 1, lines: 5, shiftOver: 0, color: KnownColor.Black);

      FormatRow("p02", margin: 1, first: 0, totalCells: 3, rowHeightLines: 5, rowHeightLinesPrintable: 5,
        font: Fonts.CourierNew12, color: KnownColor.Black);
      TopBorder("p02", 0, 7, 1, lines: 5, color: KnownColor.Black);
      BottomBorder("p02", 0, 7, width: 1, lines: 5, shiftOver: 0, color: KnownColor.Black);

      FormatRow("p03", margin: 0, first: 0, totalCells: 3, rowHeightLines: 3, rowHeightLinesPrintable: 3,
        font: Fonts.CourierNew12, color: KnownColor.Black);
      // p03 and p04 pass 0 in the position BottomBorder names width, where p01 and p02 pass 1.
      TopBorder("p03", 0, 7, 0, lines: 3, color: KnownColor.Black);
      BottomBorder("p03", 0, 7, 0, lines: 3, shiftOver: 0, color: KnownColor.Black);

      FormatRow("p04", margin: 2, first: 0, totalCells: 3, rowHeightLines: 3, rowHeightLinesPrintable: 3,
        font: Fonts.CourierNew12, color: KnownColor.Black);
      TopBorder("p04", 0, 7, 0, lines: 3, color: KnownColor.Black);
      BottomBorder("p04", 0, 7, 0, lines: 3, shiftOver: 0, color: KnownColor.Black);

      FormatRow("p05", margin: 0, first: 0, totalCells: 3, rowHeightLines: 2, rowHeightLinesPrintable: 2,
        font: Fonts.CourierNew12, color: KnownColor.Black);
      TopBorder("p05", 0, 0, 0, lines: 2, color: KnownColor.Black);
      BottomBorder("p05", 0, 0, 0, lines: 2, shiftOver: 0, color: KnownColor.Black);

      // Format [z01]
      FormatRow("z01", margin: 0, first: 0, totalCells: 5, rowHeightLines: 3, rowHeightLinesPrintable: 3,
        font: Fonts.CourierNew12, color: KnownColor.Black);
      TopBorder("z01", 0, 0, 0, lines: 3, color: KnownColor.Black);
      BottomBorder("z01", 0, 0, 0, lines: 3, shiftOver: 0, color: KnownColor.Black);

      #endregion Row formats
    }
  }
}
