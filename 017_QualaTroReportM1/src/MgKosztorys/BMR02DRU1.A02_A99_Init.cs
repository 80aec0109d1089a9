/*
 * Sets up the layout of a report built on ReportBase. Init registers cell styles for eleven row
 * keys: "x00" to "x04" with three cells each, and "p00" to "p05" with ten cells each. It then
 * applies page settings and row formatting and borders through base-class calls. A02 and A99 each
 * set a single field to 1. Every argument in Init is a literal or an enum member, so the resulting
 * layout is the same on every run.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgKosztorys
{
  public partial class BMR02DRU1 : ReportBase
  {
    /// <summary>
    /// Only assigns 1 to p02, so calling it again changes nothing further.
    /// </summary>
    public void A02()
    {
      p02 = 1;
    }

    /// <summary>
    /// Only assigns 1 to x; like A02, it is idempotent.
    /// </summary>
    public void A99()
    {
      x = 1;
    }

    /// <summary>
    /// The work falls into three phases in a fixed sequence: Rtf cell styles for every key, then
    /// page-level settings, then FormatRow and border calls per key. The later calls refer to keys
    /// by the same strings the Rtf calls introduce, so a renamed key must be renamed in both
    /// places.
    /// </summary>
    public override void Init()
    {
      // Each Rtf call adds one cell to the key given first. Because a key's calls appear one after
      // another, moving a call shifts which format, alignment, bold flag and colors go with which
      // position.
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // Apart from alignment, "x00" and "x01" share the same formats, font and colors for all
      // three cells: "x00" centres every cell and "x01" right-aligns every cell.
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // In "x02" and "x03" the alignment differs per cell. For example, the third cell is centred
      // in "x02" but left-aligned in "x03".
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // "x04" is the only x key whose cells pass false for the boolean argument; all of "x00" to
      // "x03" pass true.
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // The first "p00" cell is the only p cell that passes false for the boolean argument. The
      // three "9X" calls after the "10X" cell are identical, which makes "p00" ten cells long like
      // the other p keys.
      Rtf("p00", "3X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "16X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "36X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "10X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // "p01" and "p02" get identical Rtf definitions, call for call. In Init they differ only in
      // the first FormatRow argument, which is 2 for "p01" and 1 for "p02".
      Rtf("p01", "4X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The fourth cell of "p01" and "p02" uses "24X", while "p03" to "p05" use "25Z" in the same
      // position.
      Rtf("p01", "24X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "4X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "24X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // "p03", "p04" and "p05" share the same sequence of formats and alignments. They differ only
      // in colors: black for "p03", black with a red last cell for "p04", and dark gray throughout
      // for "p05".
      Rtf("p03", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "25Z", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Inside the braces is a three-section pattern in the .NET custom numeric style
      // (positive;negative;zero). The third section is empty, and the second has no minus sign.
      Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The last numeric cell is the only one whose negative section starts with "-". In the other
      // four numeric cells of the row, the negative section carries no sign.
      Rtf("p03", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "25Z", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Red is passed for all three color arguments of this cell only. The matching "p03" cell
      // uses black, so this is the single colored cell among the p keys.
      Rtf("p04", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // Every "p05" cell passes DarkGray for its first two color arguments, and White for the
      // third, like the other p keys.
      Rtf("p05", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "25Z", Fonts.Verdana8, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      Rtf("p05", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
      // These three page-level calls sit between the cell definitions and the row formatting, and
      // they run once per Init.
      MarginesInit(1, 5, 5, 1);
      Orientacja(true);
      Skala(1, 100);
      // SeparatorBeforeFirstColumn is called with false for just two keys, "x04" and "p00".
      SeparatorBeforeFirstColumn("x04", false);
      // Among the x keys, the first FormatRow argument is 4 for "x01", 1 for "x04" and 0 for "x02"
      // and "x03". "x00" gets no FormatRow call here.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // "x01" and "x04" are the only x keys with border calls; "x01" gets a top and a bottom
      // border, and "x04" only a bottom one.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // The "x04" BottomBorder passes the same arguments as the "x01" BottomBorder.
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // "p00" receives only this separator call and no FormatRow or border calls, unlike "p01" to
      // "p05".
      SeparatorBeforeFirstColumn("p00", false);
      // Every p key from "p01" to "p05" uses CourierNew12 in FormatRow, although their Rtf cells
      // use Verdana8.
      FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      // For "p01" and "p02", the third border argument is 1 in both the top and bottom calls.
      TopBorder("p01", 0, 10, 1, 3, KnownColor.Black);
      BottomBorder("p01", 0, 10, 1, 3, 0, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p02", 0, 10, 1, 3, KnownColor.Black);
      BottomBorder("p02", 0, 10, 1, 3, 0, KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      // From "p03" on, the third border argument drops to 0. All other border arguments stay as
      // for "p01" and "p02".
      TopBorder("p03", 0, 10, 0, 3, KnownColor.Black);
      BottomBorder("p03", 0, 10, 0, 3, 0, KnownColor.Black);
      // The "p04" formatting and border calls match those of "p03" exactly, so the red cell comes
      // only from its Rtf definition.
      FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p04", 0, 10, 0, 3, KnownColor.Black);
      BottomBorder("p04", 0, 10, 0, 3, 0, KnownColor.Black);
      // "p05" repeats the "p03" row formatting and borders as well. Its gray appearance therefore
      // rests on the Rtf colors alone.
      FormatRow("p05", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p05", 0, 10, 0, 3, KnownColor.Black);
      BottomBorder("p05", 0, 10, 0, 3, 0, KnownColor.Black);
    }

  }
}
