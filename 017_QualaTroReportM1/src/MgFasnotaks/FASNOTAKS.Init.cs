/*
 * Sets up the layout of a FASNOTAKS report without touching any data. First, many Rtf calls
 * register styled entries under short row keys (v01, n00–n07, p/P keys, e01–e04). Then two
 * page-level calls run. Last, individual keys are adjusted with SeparatorBeforeFirstColumn,
 * FormatRow and border calls. The later calls reach rows only through key strings matching those
 * given to Rtf, including case, since p01 and P01 are configured separately.
 */
namespace QualaTro.Report.M1.MgFasnotaks
{
  using QualaTro.Algor;
  using System.Drawing;

  public partial class FASNOTAKS : ReportBase
  {
    /// <summary>
    /// Overrides ReportBase.Init. All Rtf calls for one key are written next to each other, once
    /// per entry, and every one passes black, black, white as its three colours.
    /// </summary>
    public override void Init()
    {
      // v01 is the only key with a single entry and the only one using Tahoma.
      Rtf("v01", "21X", Fonts.Tahoma10Bold, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n00 through n07 each get three entries with the spec sequence 11X, 55X, 24X, aligned
      // right, right, left. They differ only in fonts and the boolean, which is false on the first
      // entry and true on the other two, except for n01.
      Rtf("n00", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n00", "55X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n00", "24X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n01 passes false in the boolean for all three of its entries.
      Rtf("n01", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n01", "55X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n01", "24X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "55X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "55X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n04", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n04", "55X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n04 uses Verdana8 for its last entry, where the neighbouring keys use Verdana9Bold.
      Rtf("n04", "24X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n05 and n06 make the first entry bold as well, and their three calls are identical to each
      // other.
      Rtf("n05", "11X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n05", "55X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n05", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n06", "11X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n06", "55X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n06", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n07 keeps the same specs and flags but uses Verdana4Bold in all three entries.
      Rtf("n07", "11X", Fonts.Verdana4Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n07", "55X", Fonts.Verdana4Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n07", "24X", Fonts.Verdana4Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The p and P keys follow a 17X, middle spec, 17X pattern in Arial9 with the boolean true.
      // p00 and P00 are left aligned throughout.
      Rtf("p00", "17X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "58X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "17X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 and P01 center their outer entries and right-align a Y spec in the middle. Here it is
      // 59Y, while P01 uses 58Y at the same position.
      Rtf("p01", "17X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "59Y", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "17X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "17X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "58X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P00", "17X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "17X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "58Y", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "17X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p21 and p22 repeat p00's specs and alignment in Arial9Bold. Their Rtf calls are identical,
      // so they differ only in the FormatRow and border calls below.
      Rtf("p21", "17X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "58X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "17X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "17X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "58X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "17X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e01 and e04 each get four entries with specs 16X, 23X, 23X, 23X and alignments justify,
      // justify, middle, middle. e04 makes its second and fourth entries bold.
      Rtf("e01", "16X", Fonts.Arial10, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "23X", Fonts.Arial10, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "23X", Fonts.Arial10, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "23X", Fonts.Arial10, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e02", "19X", Fonts.Arial10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This second e02 entry passes a numeric pattern instead of a width-style spec. The 0 before
      // the point asks for at least one integer digit, and .00 asks for exactly two decimals.
      Rtf("e02", "### ### ### ##0.00", Fonts.Verdana11Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e03 has two right-aligned Arial8 entries, 12X then 61Y.
      Rtf("e03", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e03", "61Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e04", "16X", Fonts.Arial10, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e04", "23X", Fonts.Arial10Bold, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e04", "23X", Fonts.Arial10, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e04", "23X", Fonts.Arial10Bold, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // These two page-level calls sit between the last Rtf entry and the first per-row call.
      MarginesInit(1, 5, 2, 2);
      Skala(100, 97);
      // SeparatorBeforeFirstColumn is passed false for v01, n01 and all four e keys, and is called
      // for no other key.
      SeparatorBeforeFirstColumn("v01", false);
      // FormatRow takes a key, five integers, a font and a colour. v01 is the only key with a
      // nonzero third integer (76).
      FormatRow("v01", 1, 0, 76, 0, 2, Fonts.CourierNew12, KnownColor.Black);
      SeparatorBeforeFirstColumn("n01", false);
      // n01 and n05 share the integers 2, 0, 0, 2, 0. n03, n04, n06 and n07 pass all zeros, and
      // n00 gets no FormatRow call.
      FormatRow("n01", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n02", 1, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n03", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n04", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n05", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n06", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n07", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
      // p21 passes 3 as its fourth integer, p22 passes 1, and p01 and P01 pass 5. p01's first
      // integer is 1 where P01's is 0, and p00 and P00 get no FormatRow call.
      FormatRow("p21", 2, 0, 0, 3, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p22", 1, 0, 0, 1, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p01", 1, 0, 0, 5, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("P01", 0, 0, 0, 5, 0, Fonts.CourierNew11, KnownColor.Black);
      // Each bordered key gets a TopBorder and a BottomBorder with the same leading arguments, and
      // BottomBorder takes one extra 0 before the colour. p21, p01 and P01 use identical values.
      TopBorder("p21", 0, 3, 1, 3, KnownColor.Black);
      BottomBorder("p21", 0, 3, 1, 3, 0, KnownColor.Black);
      TopBorder("p01", 0, 3, 1, 3, KnownColor.Black);
      BottomBorder("p01", 0, 3, 1, 3, 0, KnownColor.Black);
      // p22 passes 1 where the other bordered keys pass 3 in the fourth argument, on both its top
      // and bottom border.
      TopBorder("p22", 0, 3, 1, 1, KnownColor.Black);
      BottomBorder("p22", 0, 3, 1, 1, 0, KnownColor.Black);
      TopBorder("P01", 0, 3, 1, 3, KnownColor.Black);
      BottomBorder("P01", 0, 3, 1, 3, 0, KnownColor.Black);
      SeparatorBeforeFirstColumn("e01", false);
      // e01 and e04 get the same FormatRow values and pass Arial10, while every FormatRow call
      // above passes a Courier New font.
      FormatRow("e01", 1, 0, 0, 0, 2, Fonts.Arial10, KnownColor.Black);
      SeparatorBeforeFirstColumn("e02", false);
      // e02 and e03 get only this separator setting and no FormatRow call.
      SeparatorBeforeFirstColumn("e03", false);
      SeparatorBeforeFirstColumn("e04", false);
      FormatRow("e04", 1, 0, 0, 0, 2, Fonts.Arial10, KnownColor.Black);
    }
  }
}
