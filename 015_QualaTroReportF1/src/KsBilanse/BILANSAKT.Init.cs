/*
 * Sets up the layout of one report in a single Init override. First it registers cells for a set
 * of named row keys through many Rtf calls: x00–x04, p00–p02, e00–e01 and m00–m01. Each call gives
 * a width or format string, a font, an alignment, a flag and three colours. Then it sets margins,
 * scale and one separator, and last applies FormatRow and border calls to some of the same keys.
 * The keys are plain strings shared by both phases, so a key renamed in one place must be renamed
 * in the other for the calls to name the same row.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsBilanse
{
  public partial class BILANSAKT : ReportBase
  {
    /// <summary>
    /// The calls run in a fixed sequence: every Rtf call comes before the page setup and row
    /// formatting. The Rtf calls for each key sit together, so a new cell for a key belongs inside
    /// that key's block.
    /// </summary>
    public override void Init()
    {
      // Every x row gets three cells with widths 37, 5 and 43 (85 in all), in CourierNew10 and
      // DarkSlateGray. x00 through x04 differ only in alignment and in the flag.
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x02 and x03 are the first rows to use Alignment.Hundreds, and they mix it with Center and
      // Right across their three cells.
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Hundreds, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Hundreds, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Hundreds, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x row that passes false as the flag, and it does so for all three cells.
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Hundreds, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p00, e00 and m00 each register nine black Arial8 cells. The first four are text cells
      // whose widths add to 67: 1+1+51+14 here, 51+1+1+14 for e00 and 1+51+1+14 for m00. Five
      // numeric masks follow.
      Rtf("p00", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This call is the same as the one above, so p00 starts with two identical one-unit cells.
      Rtf("p00", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "51X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This first mask has one more leading # than the four masks after it, so the fifth cell
      // allows one more integer digit than cells six to nine.
      Rtf("p00", "######## ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // In p00, e00 and m00, the first two cells pass false and the other seven pass true,
      // wherever the 51-unit cell falls.
      Rtf("e00", "51X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "1X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "######## ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "51X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "1X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "######## ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m00", "####### ### ###.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 uses Arial8Bold throughout. Its widths are 1, 2, 48 and 14, then one 18 and four 17s:
      // 65 units of text cells plus 86 for the five value cells, 151 in all.
      Rtf("p01", "1X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "2X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "48X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The step from 18 to 17 matches the one-digit difference between the first and later masks
      // in p00.
      Rtf("p01", "18X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "17X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "17X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "17X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "17X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02's first three widths (1, 1, 42) use a Y suffix where the rows above use X, but its
      // 14-unit fourth cell keeps X.
      Rtf("p02", "1Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "1Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "42Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e01 is the bold form of p02: Arial8Bold text cells and Arial9Bold value cells with the
      // same braced format. Its text widths are 49+2+48+14, so its first cell is far wider than
      // the 1-unit first cells of p01 and p02.
      Rtf("e01", "49Y", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "2X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "48X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "14X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The five value cells of e01 use the same braced format and Hundreds alignment as p02 and
      // m01, so the three rows share one number layout.
      Rtf("e01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9Bold, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9Bold, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9Bold, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9Bold, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9Bold, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // m01 returns to regular weight, with text widths 1, 40 and 2 in Y units plus a 14X cell.
      // Unlike the other rows, its 14-unit cell uses Arial9 rather than Arial8.
      Rtf("m01", "1Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "40Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "2Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "14X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "{######\u00a0###\u00a0##0.00;-######\u00a0###\u00a0##0.00; }", Fonts.Arial9, Alignment.Hundreds, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // MarginesInit and Skala take no row key, so changing these numbers affects the page as a
      // whole rather than one row.
      MarginesInit(3, 5, 5, 2);
      Skala(100, 100);
      // Only x04 gets this call, made with false and placed before the FormatRow calls.
      SeparatorBeforeFirstColumn("x04", false);
      // FormatRow goes to x01 through x04 but not x00, and only x01 and x04 get borders. Each x
      // border spans 0 to 3, matching the three cells of every x row, and uses DarkSlateGray like
      // the cells.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray); TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray); BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // x02 and x03 pass zero for every numeric argument except the third (5), and they get no
      // border calls.
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x04 uses the same bottom border arguments as x01 but has no top border.
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray); BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // p01, p02, e01 and m01 share identical FormatRow and border arguments. Their borders span 0
      // to 9 to match their nine cells. The FormatRow font is CourierNew12, while the cells
      // themselves were registered with Arial fonts.
      FormatRow("p01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);			TopBorder("p01", 0, 9, 1, 4, KnownColor.Black); BottomBorder("p01", 0, 9, 1, 4, 0, KnownColor.Black); 
      FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);			TopBorder("p02", 0, 9, 1, 4, KnownColor.Black); BottomBorder("p02", 0, 9, 1, 4, 0, KnownColor.Black); 
      FormatRow("e01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);			TopBorder("e01", 0, 9, 1, 4, KnownColor.Black); BottomBorder("e01", 0, 9, 1, 4, 0, KnownColor.Black);
      // p00, e00 and m00 receive no formatting or border call. A new row key needs its own Rtf
      // block and, if it should be formatted, calls here whose span matches its cell count, as the
      // existing rows do.
      FormatRow("m01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black); TopBorder("m01", 0, 9, 1, 4, KnownColor.Black); BottomBorder("m01", 0, 9, 1, 4, 0, KnownColor.Black);
    }
  }
}
