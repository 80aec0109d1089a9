/*
 * Configures the report by registering keyed row definitions on the inherited ReportBase, then
 * giving some of those keys row formatting and borders. Each Rtf call attaches one column spec,
 * two fonts' worth of styling, an alignment, a flag and three colors to a string key such as "x01"
 * or "p01". Consecutive calls with the same key build up that key's list. After all definitions,
 * FormatRow, TopBorder and BottomBorder calls refer back to the same key strings.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgStrefa
{
  public partial class MGSTREFAS1K : ReportBase
  {
    /// <summary>
    /// Init takes no input and returns nothing, so all its effect comes through inherited calls.
    /// Every key passed further down to SeparatorBeforeFirstColumn, FormatRow, TopBorder or
    /// BottomBorder is one given Rtf definitions here first.
    /// </summary>
    public override void Init()
    {
      // The x family uses Tahoma 10 with DarkSlateGray, DarkSlateGray and White. Each of x00 to
      // x04 repeats the same three specs, "37X", "5X" and "43X", in the same order, and only the
      // alignment and the boolean vary between them.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.Tahoma10, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x row whose flag is false for all three specs. It is also the only key
      // later passed to SeparatorBeforeFirstColumn.
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.Tahoma10, Alignment.middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p21 and p22 each carry six left-aligned text specs in black Arial 10, with identical
      // arguments. They also get identical border calls below and differ only in the first
      // FormatRow value, 2 against 1.
      Rtf("p21", "2X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "97X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "12X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "2X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "97X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "12X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 shares the six-spec layout of p01, P01 and p02, mixing text specs with numeric masks,
      // but is red and uses "97X" where p01 and P01 use "97Y". The last mask, "#### ### ##0.00",
      // is the only one with digits after the point.
      Rtf("p00", "2X", Fonts.Arial10, Alignment.middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "97X", Fonts.Arial10, Alignment.middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "##### ##0.", Fonts.Arial10, Alignment.right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "12X", Fonts.Arial10, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "###0.", Fonts.Arial10, Alignment.right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "#### ### ##0.00", Fonts.Arial10, Alignment.right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p01 and P01 are defined with identical arguments here and in FormatRow. Within this
      // method, the only difference between the two keys is that p01 receives TopBorder and
      // BottomBorder calls and P01 does not.
      Rtf("p01", "2X", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "97Y", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "##### ##0.", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###0.", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "#### ### ##0.00", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "2X", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "97Y", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "##### ##0.", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "12X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "###0.", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "#### ### ##0.00", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 uses "98X" as its second spec and sets the flag false for its first three specs,
      // including the first numeric mask, while its last three keep true.
      Rtf("p02", "2X", Fonts.Arial10, Alignment.middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "98X", Fonts.Arial10, Alignment.middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "##### ##0.", Fonts.Arial10, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###0.", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "#### ### ##0.00", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The r keys hold two specs each; r00 is red, and r01 and R01 use "140Y" where r00 uses
      // "140X".
      Rtf("r00", "2X", Fonts.Arial10, Alignment.middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("r00", "140X", Fonts.Arial10, Alignment.middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("r01", "2X", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r01", "140Y", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // R01 matches r01 in its definition, but its first FormatRow value is 0 instead of 1 and it
      // gets no borders.
      Rtf("R01", "2X", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("R01", "140Y", Fonts.Arial10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // Unlike every other call in this method, these three take no row key.
      Rozmiar(0, 0);
      Orientacja(true);
      Skala(1, 93);

      SeparatorBeforeFirstColumn("x04", false);
      // FormatRow takes a key, five integers, a font and a color. The x keys are given Courier New
      // 10 and the p and r keys Courier New 12, each with the same color as its Rtf definitions.
      // x00, p00 and r00 get no FormatRow call.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      // x01 and x04 receive identical BottomBorder arguments.
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // p02's FormatRow values, 4, 0, 0, 3, 5, differ from p01 and P01, which both use 0, 0, 0, 2,
      // 2.
      FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("r01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("R01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // TopBorder takes four integers and BottomBorder five before the color. p02, p21 and p22 use
      // 6 as the second value of both border calls, while p01's bottom border uses 0 there.
      TopBorder("p01", 0, 6, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 0, 1, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 6, 1, 4, KnownColor.Black);
      BottomBorder("p02", 0, 6, 2, 4, 0, KnownColor.Black);
      TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
      BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
      TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
      BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);
      // r01 is the only r key given borders, and its second value of 2 matches neither the x keys'
      // 3 nor the p keys' 6.
      TopBorder("r01", 0, 2, 0, 2, KnownColor.Black);
      BottomBorder("r01", 0, 2, 1, 2, 0, KnownColor.Black);
    }
  }
}
