/*
 * Sets up the NOTABUT report's layout as its override of ReportBase.Init. Rtf entries are
 * registered for eight row keys (p00, P00, p01, P01, p02, p03, m10, m11). Page-level calls with
 * fixed numbers follow, then separator, FormatRow and border calls for some of those keys. Each
 * key named in the later calls has already received Rtf entries earlier in this method.
 */
using System.Drawing;

using QualaTro.Algor;
using QualaTro.Report.F1;

namespace QualaTro.Report.F1.WelvoMex
{
    public partial class NOTABUT : ReportBase
  {
    public override void Init()
    {
      // p00 and P00 differ only in case and get identical Rtf arguments, all in red, with the flag
      // false on the 12X entry and true on the 70Y entry.
      Rtf("p00", "12X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "70Y", Fonts.Verdana10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      Rtf("P00", "12X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "70Y", Fonts.Verdana10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      // p01, P01 and p02 share the same Rtf pair, bold and right-aligned first; p03 repeats it
      // with the flag false on both entries.
      Rtf("p01", "10X", Fonts.Verdana10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "70Y", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("P01", "10X", Fonts.Verdana10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "70Y", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p02", "10X", Fonts.Verdana10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "70Y", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p03", "10X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "70Y", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("m10", "90X", Fonts.Verdana8_5, Alignment.Center , false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("m11", "90X", Fonts.Verdana8_5, Alignment.Center , false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      MarginesInit(5, 5, 5, 2);
      Kopia(2);
      Skala(1, 100);

      // Only m10, m11 and p03 get this call, each with false.
      SeparatorBeforeFirstColumn("m10", false);
      SeparatorBeforeFirstColumn("m11", false);
      SeparatorBeforeFirstColumn("p03", false);

      FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p01", 0, 2, 1, 4, KnownColor.Black);
      BottomBorder("p01", 0, 2, 1, 4, 0, KnownColor.Black);

      // P01 matches p01 except for FormatRow's second argument, 0 instead of 1; p02 and p03 pass
      // 2.
      FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("P01", 0, 2, 1, 4, KnownColor.Black);
      BottomBorder("P01", 0, 2, 1, 4, 0, KnownColor.Black);

      FormatRow("p02", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p02", 0, 2, 1, 4, KnownColor.Black);
      BottomBorder("p02", 0, 2, 1, 4, 0, KnownColor.Black);

      FormatRow("p03", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p03", 0, 2, 1, 4, KnownColor.Black);
      BottomBorder("p03", 0, 2, 1, 4, 0, KnownColor.Black);

      // m10 gets zero for every numeric argument and CourierNew11 rather than CourierNew12; m11
      // gets no FormatRow call.
      FormatRow("m10", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
    }
  }
}
