/*
 * Registers the static layout of one report at initialisation: for each row key (the x rows and
 * the p rows) it adds a run of Rtf cell definitions, then sets size and scale, and then applies
 * row formatting and top and bottom borders keyed by the same strings. Every setting is keyed by a
 * row key string, so a key used in FormatRow or a border call has to match one given to Rtf. Init
 * only pushes configuration into ReportBase and reads no data.
 */
using System.Drawing;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgStanKpr {
  public partial class MGSTANZKUM : ReportBase {
    /// <summary>
    /// Overrides the base hook and is made only of base-class calls: cell definitions first, then
    /// sizing, then row formatting and borders, with nothing computed in between.
    /// </summary>
    public override void Init() {
      
      // Rtf takes no column index, so the only thing that ties a call to a position within its row
      // is its order among the calls for the same key; reordering lines moves the setting to
      // another position. Rows x00 to x04 each get three calls with the same three text values
      // (37X, 5X, 43X) in the same colours.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x01 repeats the x00 sequence and changes only the alignment, to left for all three
      // positions.
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x02 and x03 use the same text values and colours; across x00 to x03 they differ only in
      // per-position alignment.
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x row whose boolean argument is false for all three positions.
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p21 and p22 are built identically: seven Verdana9 positions, all left-aligned, in black on
      // white; the last four share the value 16X.
      Rtf("p21", "22X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "38X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "4X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "22X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "38X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "4X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 has seven Arial9 positions but gets no FormatRow or border call further down, unlike
      // the other p rows.
      Rtf("p00", "21X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "46X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01, p02 and p03 each have seven positions: three text values, then three numeric format
      // strings, then 15X.
      Rtf("p01", "22X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "38X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Each numeric pattern follows the .NET custom format layout positive;negative;zero.
      // Negatives get a leading minus, and the zero section is a single space, so a zero renders
      // as a space rather than 0.000. The spaces between the # groups are literal characters that
      // split the integer digits, for example 1234567.891 gives 1 234 567.891 in the digit part.
      Rtf("p01", @"{######## ### ##0.000;-######## ### ##0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The optional ## after 0.00 allows two to four decimals: 2.1 shows as 2.10 and 2.123 as
      // 2.123, while the other patterns in this block fix three or two decimals.
      Rtf("p01", @"{######## ### ##0.00##;-######## ### ##0.00##; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 has the same alignment and formats as p01, except that its fifth position uses a fixed
      // two-decimal pattern instead of 0.00##. Its first six positions are Navy instead of Black.
      Rtf("p02", "22X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "38X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", @"{######## ### ##0.000;-######## ### ##0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // This last position of p02 is Black, not Navy, so it matches the closing 15X position of
      // p01 and p03.
      Rtf("p02", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 uses Arial9Bold with narrower first text values (19X, 33X), and its first two calls
      // pass false as the boolean where the other p rows pass true.
      Rtf("p03", "19X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "33X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", @"{######## ### ##0.000;-######## ### ##0.000; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This sixth position of p03 uses plain Arial9 while the preceding ones are bold, so its
      // weight matches p01 and p02.
      Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Rozmiar
      Rozmiar(0, 0);
      // proporcja wysokosci do szerokosci kolumny 
      Skala(1, 84);
      // Names x04 as the row passed to SeparatorBeforeFirstColumn; x04 is also the only x row with
      // both FormatRow and a bottom border below.
      SeparatorBeforeFirstColumn("x04", false);
      // Formatowanie wierszy
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x01 gets both a top and a bottom border, while x02 and x03 get only FormatRow, so the top
      // and bottom edges of the x block come from x01 and x04.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // The p rows all use CourierNew12 and Black here, while the x rows use CourierNew10 and
      // DarkSlateGray. The second through sixth numbers vary by row, with p03 using 4 where the
      // others use 0, 1 or 2.
      FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // Each p row from p01 to p03 and p21 to p22 gets one top and one bottom border; the second
      // argument is 7 for most of these calls and 0 for a few.
      TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 7, 0, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 7, 0, 2, KnownColor.Black);
      BottomBorder("p02", 0, 7, 0, 2, 0, KnownColor.Black);
      // p03 is the only p row whose top and bottom borders both pass 2 and 4 as their third and
      // fourth arguments, where the p01 and p02 calls pass 0 and 2.
      TopBorder("p03", 0, 7, 2, 4, KnownColor.Black);
      BottomBorder("p03", 0, 7, 2, 4, 0, KnownColor.Black);
      TopBorder("p21", 0, 7, 0, 2, KnownColor.Black);
      BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
      TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
      // This call is the last one in Init; p22 ends with the same 0, 7 opening arguments used for
      // p01 to p03, while p21's bottom border and p22's top border pass 0, 0.
      BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
    }
  }
}
