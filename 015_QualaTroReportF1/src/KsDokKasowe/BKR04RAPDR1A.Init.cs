/*
 * Sets up the layout of BKR04RAPDR1A by passing fixed row keys and cell settings to ReportBase
 * helpers inside Init. First, Rtf registers the cell entries for each row key. Next come a single
 * MarginesInit and Skala call. Last, selected keys get separator, FormatRow and border settings.
 * Every key used after the Rtf block also appears in it, spelled with the same letter case. The
 * method reads and keeps no state of its own.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
  public partial class BKR04RAPDR1A : ReportBase
  {
    /// <summary>
    /// Holds literal values only: changing a row means editing its Rtf calls and any later call
    /// with the same key, and lower-case p keys are passed separately from upper-case P keys.
    /// </summary>
    public override void Init()
    {
      // The p00 entries are the only p rows that pass KnownColor.Red as the first two colours, and
      // P00 below repeats this exactly. Each entry's last colour is White, as it is for every call
      // in this method.
      Rtf("p00", "3X", Fonts.Arial10, Alignment.left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "18X", Fonts.Arial10, Alignment.left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "22X", Fonts.Arial10, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // The numeric pattern here, "###.##", differs from the "##0.00" pattern used in the fourth
      // entry of p03, p04 and P03.
      Rtf("p00", "###### ### ###.##", Fonts.Arial10, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial10, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      // The p01 and p02 rows pass the same five format strings in the same order and differ only
      // in alignment and the boolean flag.
      Rtf("p01", "3X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "19X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "19X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "14X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p02", "3X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "19X", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "19X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "14X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // The format strings "20Z" and "24Y" appear only in p03 and its duplicate P03; the other p
      // rows use X-suffixed strings here.
      Rtf("p03", "3X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "20Z", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "24Y", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "###### ### ##0.00", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "15X", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p04", "3X", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "17X", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This is the only p row entry that uses Arial10Bold instead of Arial10.
      Rtf("p04", "17X", Fonts.Arial10Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "###### ### ##0.00", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "15X", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // P00 repeats the p00 arguments one for one, so a change to one of them does not carry over
      // to the other.
      Rtf("P00", "3X", Fonts.Arial10, Alignment.left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "18X", Fonts.Arial10, Alignment.left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "22X", Fonts.Arial10, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "###### ### ###.##", Fonts.Arial10, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "15X", Fonts.Arial10, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      // P03 repeats p03's Rtf arguments exactly, but its FormatRow and border calls below pass
      // different numbers from p03's. The rows still diverge in layout.
      Rtf("P03", "3X", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P03", "20Z", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P03", "24Y", Fonts.Arial10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P03", "###### ### ##0.00", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P03", "15X", Fonts.Arial10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // n01 registers just two entries, while n02 and n03 each register five.
      Rtf("n01", "8X", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n01", "59Y", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // n02 and n03 use the same format strings, and the only Rtf difference between them is the
      // fourth entry's alignment: right in n02, center in n03.
      Rtf("n02", "15X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "14X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "12X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "20X", Fonts.Arial10, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "14X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("n03", "15X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "14X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "12X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "20X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "14X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("m01", "36X", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "19X", Fonts.Arial10, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "17X", Fonts.Arial10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // The m rows switch to the Arial11 family, and m03 and m04 pass Alignment.underline for
      // their second entry.
      Rtf("m02", "28X", Fonts.Arial11, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "38X", Fonts.Arial11, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("m03", "28X", Fonts.Arial11, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m03", "37X", Fonts.Arial11Bold, Alignment.underline, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("m04", "18X", Fonts.Arial11Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m04", "37X", Fonts.Arial11Bold, Alignment.underline, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // The q rows use CourierNew10 with Alignment.bullet on all their entries. q02, q03 and q04
      // register two, three and four entries.
      Rtf("q02", "44X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("q02", "44X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("q03", "29X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("q03", "28X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("q03", "29X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("q04", "21X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("q04", "21X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("q04", "21X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("q04", "21X", Fonts.CourierNew10, Alignment.bullet, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // These two calls set values for the layout as a whole rather than for any one row key.
      MarginesInit(3, 1, 5, 2);
      Skala(100, 100);

      // p01, p02, p03 and P03 get no SeparatorBeforeFirstColumn call. The q rows get theirs
      // further down, each just before its FormatRow.
      SeparatorBeforeFirstColumn("p00", false);
      SeparatorBeforeFirstColumn("p04", false);
      SeparatorBeforeFirstColumn("P00", false);
      SeparatorBeforeFirstColumn("n01", false);
      SeparatorBeforeFirstColumn("n02", false);
      SeparatorBeforeFirstColumn("n03", false);
      SeparatorBeforeFirstColumn("m01", false);
      SeparatorBeforeFirstColumn("m02", false);
      SeparatorBeforeFirstColumn("m03", false);
      SeparatorBeforeFirstColumn("m04", false);

      // All FormatRow calls pass CourierNew12 and Black, whatever fonts the row's Rtf entries use.
      // p03 passes 1 as its first number where p01, p02 and p04 pass 4.
      FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // n01 and n02 pass zero for all five numbers, and n03 has no FormatRow call.
      FormatRow("n01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("n02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);

      // Each TopBorder/BottomBorder pair repeats the same four numbers for its key, and the
      // BottomBorder call adds a fifth argument, 0.
      TopBorder("p01", 1, 5, 1, 2, KnownColor.Black);
      BottomBorder("p01", 1, 5, 1, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 1, 1, 2, KnownColor.Black);
      BottomBorder("p02", 0, 1, 1, 2, 0, KnownColor.Black);
      TopBorder("p03", 0, 5, 0, 2, KnownColor.Black);
      BottomBorder("p03", 0, 5, 0, 2, 0, KnownColor.Black);
      TopBorder("p04", 3, 4, 0, 2, KnownColor.Black);
      BottomBorder("p04", 3, 4, 0, 2, 0, KnownColor.Black);

      // P03 passes 4 to FormatRow and 0, 0 to its border calls, whereas p03 passes 1 to FormatRow
      // and 0, 5 to its border calls.
      FormatRow("P03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("P03", 0, 0, 0, 2, KnownColor.Black);
      BottomBorder("P03", 0, 0, 0, 2, 0, KnownColor.Black);

      // The three q rows each call SeparatorBeforeFirstColumn and then FormatRow with the same
      // arguments (1, 0, 0, 0, 2). They get no border calls.
      SeparatorBeforeFirstColumn("q02", false);
      FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

      SeparatorBeforeFirstColumn("q03", false);
      FormatRow("q03", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

      SeparatorBeforeFirstColumn("q04", false);
      FormatRow("q04", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
    }
  }

}
