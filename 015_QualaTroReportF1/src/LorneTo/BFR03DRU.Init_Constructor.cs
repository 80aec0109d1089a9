/*
 * Sets up the styles of a report built on ReportBase. The empty constructor leaves all setup to
 * the Init override. Init makes a fixed series of inherited calls keyed by short row identifiers.
 * It first registers Rtf entries for each key, each with a size string or numeric pattern, a font,
 * an alignment, a flag and three colors. It then applies row-level FormatRow,
 * SeparatorBeforeFirstColumn and border calls to those same keys, and every key given row settings
 * also has Rtf entries.
 */
using QualaTro.Algor;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.LorneTo
{
  public partial class BFR03DRU : ReportBase
  {
    /// <summary>
    /// Does no setup of its own; all styling happens in Init, which overrides a member declared in
    /// ReportBase.
    /// </summary>
    public BFR03DRU()
    {
    }

    /// <summary>
    /// Every call goes to inherited methods and no field is set here, so the only effect is
    /// whatever those calls record; calls for one key run in sequence, and their order within the
    /// key is the order ReportBase receives them.
    /// </summary>
    public override void Init()
    {
      // p00 is the only key using red, with six entries whose flag is false for the first three
      // and true for the last three.
      this.Rtf("p00", "4X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("p00", "22X", Fonts.Arial9, Alignment.TopLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("p00", "13X", Fonts.Arial9, Alignment.TopLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("p00", "15X", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("p00", "14X", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("p00", "14X", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p01 and p02 get identical six-entry definitions in bold black, all centered and flagged
      // true; changing one leaves the other unchanged.
      this.Rtf("p01", "3X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "20X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "12X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "11X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "12X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "14X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "3X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "20X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "12X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "11X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "12X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "14X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 mixes left, right and centered text entries before two numeric patterns.
      this.Rtf("p03", "3X", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "23X", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "13X", Fonts.Arial9, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "12X", Fonts.Arial9, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The pattern has three sections separated by semicolons, for positive, negative and zero
      // values, so a negative number gets a leading minus and a zero value prints as a blank.
      this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p04 differs from p03 in that its first three entries are centered and flagged false.
      this.Rtf("p04", "3X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "23X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "13X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "12X", Fonts.Arial9, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Here the zero section is 0.00 rather than a blank, so a zero total still shows as 0.00.
      this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; 0.00}", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; 0.00}", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p07 and p08 get identical five-entry definitions in CadetBlue, all flagged false.
      this.Rtf("p07", "10X", Fonts.Arial9, Alignment.TopLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p07", "1X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      // default(Alignment) passes the enum's zero value rather than a named member, for the 18X
      // and 3X entries of both keys.
      this.Rtf("p07", "18X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p07", "3X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p07", "3X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p08", "10X", Fonts.Arial9, Alignment.TopLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p08", "1X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p08", "18X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p08", "3X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      this.Rtf("p08", "3X", Fonts.Arial9, Alignment.TopCenter, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      // m10 and m11 each get a single entry with identical settings.
      this.Rtf("m10", "90X", Fonts.Verdana8_5, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m11", "90X", Fonts.Verdana8_5, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n10 gets two entries, and the second is the only size string in Init ending in Y instead
      // of X.
      this.Rtf("n10", "6X", Fonts.Verdana10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n10", "70Y", Fonts.Verdana10, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n01", "53X", Fonts.Verdana9, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n01 and n02 receive the same row arguments, so they differ only in the regular versus bold
      // Verdana9 font registered above.
      this.FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
      // Every key with Rtf entries is passed false here except p00.
      this.SeparatorBeforeFirstColumn("n01", false);
      this.SeparatorBeforeFirstColumn("n02", false);
      this.SeparatorBeforeFirstColumn("p01", false);
      this.SeparatorBeforeFirstColumn("p02", false);
      this.SeparatorBeforeFirstColumn("p03", false);
      this.SeparatorBeforeFirstColumn("p04", false);
      this.SeparatorBeforeFirstColumn("p07", false);
      this.SeparatorBeforeFirstColumn("p08", false);
      this.SeparatorBeforeFirstColumn("m10", false);
      this.SeparatorBeforeFirstColumn("m11", false);
      this.SeparatorBeforeFirstColumn("n10", false);
      // The border calls for p01 to p04 pass 6 as their third argument, which equals the six Rtf
      // entries each of these keys has.
      this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      this.TopBorder("p01", 1, 6, 0, 3, KnownColor.Black);
      this.BottomBorder("p01", 1, 6, 0, 3, 0, KnownColor.Black);
      // p02 to p04 pass 1 as FormatRow's second argument where p01 passes 2.
      this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      this.TopBorder("p02", 1, 6, 0, 3, KnownColor.Black);
      this.BottomBorder("p02", 1, 6, 0, 3, 0, KnownColor.Black);
      this.FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      this.TopBorder("p03", 1, 6, 0, 3, KnownColor.Black);
      this.BottomBorder("p03", 1, 6, 0, 3, 0, KnownColor.Black);
      this.FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      // p04 passes 4 as the second border argument where p01 to p03 pass 1.
      this.TopBorder("p04", 4, 6, 0, 3, KnownColor.Black);
      this.BottomBorder("p04", 4, 6, 0, 3, 0, KnownColor.Black);
      // m10 and n10 get all-zero numeric arguments with CourierNew11; m11, p00, p07 and p08 get no
      // FormatRow call.
      this.FormatRow("m10", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
      this.FormatRow("n10", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
    }
  }
}
