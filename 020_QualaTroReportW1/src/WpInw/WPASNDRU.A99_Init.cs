/*
 * Sets up the layout of the report's rows when Init runs. Each Rtf call adds one entry under a row
 * key, p00 to p04 or s00 to s02, with a format string, a font, an alignment, a flag and three
 * colours. The FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn calls then apply
 * row-wide settings under the same keys. Each p key gets seven entries and each s key gets five.
 * The entry calls and the row-wide calls are tied together only by the key string, so each key
 * must be spelled the same in both.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.W1.WpInw {
  public partial class WPASNDRU : ReportBase {
    public void A99() {
      this.x=1;
    }
    /// <summary>
    /// Overrides ReportBase.Init. Every call passes only literal arguments, so the layout comes out
    /// the same each time and depends on no report data.
    /// </summary>
    public override void Init() {
      // Every p00 entry uses Arial9, middle-right alignment, the flag set to true and the colours
      // Black, Black, White. Unlike p01 to p04, p00 gets no FormatRow or border call further down.
      this.Rtf("p00", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "15X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "38X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The string "3X" is passed to p00 a second time here, and this line is counted among p00's
      // seven entry calls.
      this.Rtf("p00", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "7X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "9X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The p01 and p02 entry lists are identical call for call. The two rows differ only in their
      // FormatRow and border arguments below.
      this.Rtf("p01", "4X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "17X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "45X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "12X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "4X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "17X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "45X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "12X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 switches to Arial8 with bottom-right alignment and keeps the flag true. Its third and
      // last format strings end in Z, where the matching p01 and p02 strings end in X.
      this.Rtf("p03", "4X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "17X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "45Z", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "5X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 and p04 each take two braced patterns instead of a short code, both bottom-left
      // aligned. Inside the braces, three sections split by semicolons follow the .NET custom
      // numeric format style: the first is for positive values, the second for negative values
      // with a leading minus, and the third for zero, which is written as 0.00.
      this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;0.00}", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;0.00}", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This last p03 entry is the only one in the method that uses CourierNew7.
      this.Rtf("p03", "15Z", Fonts.CourierNew7, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // In p04 the first three entries pass the flag as false and the rest pass true. The last p04
      // entry goes back to middle-right alignment.
      this.Rtf("p04", "4X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "17X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "45X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "5X", Fonts.Arial9, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00;0.00}", Fonts.Arial9, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00;0.00}", Fonts.Arial9, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Every s row entry passes false for the flag. s00, s01 and s02 share the same five format
      // strings, and only the first entry of each row is middle-right aligned.
      this.Rtf("s00", "4X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s00", "17X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s00", "33X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s00", "16X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s00", "34X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s01", "4X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s01", "17X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s01", "33X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s01", "16X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s01", "34X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s02", "4X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // s02 differs from s01 only in using Arial9Bold for its second and fourth entries.
      this.Rtf("s02", "17X", Fonts.Arial9Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s02", "33X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s02", "16X", Fonts.Arial9Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("s02", "34X", Fonts.Arial9, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01's FormatRow passes 4 as its first number, where p02, p03 and p04 pass 1. Its borders
      // below pass 2 as their third number, where the other rows pass 0.
      FormatRow("p01", 4, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
      // Each TopBorder and BottomBorder call in this method passes 0 and 7 as its first two
      // numbers, 2 as its fourth, and Black as its colour. BottomBorder takes one more number,
      // which is 0 in every call.
      this.TopBorder("p01", 0, 7, 2, 2, KnownColor.Black);
      this.BottomBorder("p01", 0, 7, 2, 2, 0, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
      this.TopBorder("p02", 0, 7, 0, 2, KnownColor.Black);
      this.BottomBorder("p02", 0, 7, 0, 2, 0, KnownColor.Black);
      // p03 is the only p row whose FormatRow call ends its numbers with 2 instead of 4.
      FormatRow("p03", 1, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
      this.TopBorder("p03", 0, 7, 0, 2, KnownColor.Black);
      this.BottomBorder("p03", 0, 7, 0, 2, 0, KnownColor.Black);
      FormatRow("p04", 1, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
      this.TopBorder("p04", 0, 7, 0, 2, KnownColor.Black);
      this.BottomBorder("p04", 0, 7, 0, 2, 0, KnownColor.Black);
      // s00 gets only the separator setting and no FormatRow call.
      SeparatorBeforeFirstColumn("s00", false);
      SeparatorBeforeFirstColumn("s01", false);
      // s01 and s02 use FormatRow with CourierNew12 and the numbers 2 and 6, in place of the p
      // rows' CourierNew11 and their values.
      FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
      SeparatorBeforeFirstColumn("s02", false);
      FormatRow("s02", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
    }
  }
}
