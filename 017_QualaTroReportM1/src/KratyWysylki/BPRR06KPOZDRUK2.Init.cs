/*
 * Builds the cell formatting for one report by registering seven column formats under each of five
 * row keys. It then sets size and scale, turns off the leading separator for three keys, applies
 * row-level formatting, and sets top and bottom borders for those rows. All values are fixed
 * constants, so the layout is the same on every call. Rows are linked only by their key strings,
 * so a key must be spelled the same in every call that targets it.
 */
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
   public partial class BPRR06KPOZDRUK2 : ReportBase
   {
      /// <summary>
      /// Init takes no input and only calls inherited ReportBase helpers, passing each one a row
      /// key first.
      /// </summary>
      public override void Init()
      {
         // Each key gets exactly seven Rtf calls, listed in the same order of codes (4X, 16X, 31X,
         // 10X, then three more). Adding, removing or reordering a call for one key breaks this
         // match with the other keys.
         Rtf("p21", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "16X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "31X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "12X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The seventh entry repeats the sixth ("13X") and differs only in the boolean, which is
         // true here and false in the six calls above.
         Rtf("p21", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "16X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "31X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "12X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Key p00 uses red for both colour arguments, has the boolean set in all seven entries,
         // and left-aligns its first three entries. It gets no SeparatorBeforeFirstColumn,
         // FormatRow or border call below.
         Rtf("p00", "4X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
         Rtf("p00", "16X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
         Rtf("p00", "31X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
         Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
         Rtf("p00", "12X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
         Rtf("p00", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
         Rtf("p00", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
         // Alignment varies by position within p01 (Right, Center, Left), while p02 and p03 use
         // their own mix.
         Rtf("p01", "4X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "16X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "31X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "10X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // For p01, p02 and p03 the last three entries take the numeric pattern "# ### ##0.00"
         // (grouped digits, two decimals) instead of an nX code.
         Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "4X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "16X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Only p02 switches to the bold font, starting at its third entry and running to its
         // seventh.
         Rtf("p02", "31X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "10X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "4X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Within p03, only the second entry uses the bold underlined font.
         Rtf("p03", "16X", Fonts.Tahoma9BoldUnderline, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "31X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "10X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // These calls set report-wide values, not per-key ones, and take literal arguments.
         Rozmiar(0, 0);
         Skala(1, 100);
         // Only the three keys with numeric columns get this call, each with false.
         SeparatorBeforeFirstColumn( "p01", false);
         SeparatorBeforeFirstColumn( "p02", false);
         SeparatorBeforeFirstColumn( "p03", false);
         // The second argument differs by key (2 for p21 and p02, 1 for p22, 0 for p01 and p03).
         // The remaining arguments, font and colour are the same for all five keys.
         FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         // Each listed key gets a top and a bottom border spanning 0 to 7 with the same values.
         // BottomBorder takes one more numeric argument than TopBorder.
         TopBorder("p21", 0, 7, 1, 2, KnownColor.Black);
         BottomBorder("p21", 0, 7, 1, 2, 0, KnownColor.Black);
         TopBorder("p22", 0, 7, 1, 2, KnownColor.Black);
         BottomBorder("p22", 0, 7, 1, 2, 0, KnownColor.Black);
         TopBorder("p01", 0, 7, 1, 2, KnownColor.Black);
         BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);
         // p02 is the only top border that starts at 3 instead of 0. Its bottom border still
         // starts at 0.
         TopBorder("p02", 3, 7, 1, 2, KnownColor.Black);
         BottomBorder("p02", 0, 7, 1, 2, 0, KnownColor.Black);
         TopBorder("p03", 0, 7, 1, 2, KnownColor.Black);
         BottomBorder("p03", 0, 7, 1, 2, 0, KnownColor.Black);
      }
   }
}
