/*
 * Builds the whole layout of the PODATEKGRUNT report inside one Init override, using only helpers
 * inherited from ReportBase. It first registers entries for five x row keys (x00 to x04, three
 * entries each) and seven p row keys (p00 to p06, eleven entries each). It then sets margins and
 * scale, and finally attaches row formatting and borders to most of those keys. Nothing is
 * computed or stored here: every effect goes through the base-class calls, and every key used
 * after the Rtf block is one of the keys that block registers.
 */
using QualaTro.Algor;

using System.Drawing;

namespace QualaTro.Report.S1.StWydruki3
{
  public partial class PODATEKGRUNT : ReportBase
  {
    /// <summary>
    /// The body is a fixed sequence of calls with literal arguments, so it sets the same layout
    /// every time it runs. Entries that share a key carry no index, so their order within the key's
    /// group is what tells them apart. For example, the two identical "13X" entries of p00 differ
    /// only by position.
    /// </summary>
    public override void Init ()
    {
      // x00 to x03 all pass true as the boolean argument and use CourierNew10, with DarkSlateGray
      // for the first two colours and White last. x00 centres all three of its entries.
      Rtf ("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x00", "5X",  Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x00", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      // x01 differs from x00 only in using Justify on each of its three entries.
      Rtf ("x01", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x01", "5X",  Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x01", "34X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      // From x02 on, the three entries of a key no longer share one alignment: here they are
      // Right, Justify and Center. The middle "5X" entry stays Justify in x01 through x03.
      Rtf ("x02", "37X", Fonts.CourierNew10, Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x02", "5X",  Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x02", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      // x03 repeats x02 except that its last "34X" entry is right-aligned instead of centred.
      Rtf ("x03", "37X", Fonts.CourierNew10, Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x03", "5X",  Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x03", "34X", Fonts.CourierNew10, Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      // x04 is the only x key that passes false as the boolean argument, on all three entries. It
      // is also the key later given the separator setting and a bottom border.
      Rtf ("x04", "37X", Fonts.CourierNew10, Alignment.Right,  false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x04", "5X",  Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x04", "34X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      // p00 uses Arial8 in Black with eleven entries, like the other p keys. Unlike p01 to p06, it
      // gets no FormatRow or border call below.
      Rtf ("p00", "3X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "9X",  Fonts.Arial8, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "25X", Fonts.Arial8, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "3X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "2X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "5X",  Fonts.Arial8, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "7X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "14X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "13X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "13X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p00", "15X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p01 and p02 use the same eleven spec strings in the same order. They differ only in the
      // alignment of the second and sixth entries: p01 justifies "10X" and centres "7X", while p02
      // does the reverse.
      Rtf ("p01", "2X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "10X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "19X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "3X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "2X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "7X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "14X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "15X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "13X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "15X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf ("p02", "2X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "19X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "3X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "2X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "7X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "14X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "15X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "13X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "15X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p03 keeps seven text specs and replaces the last four with the same right-aligned numeric
      // pattern in braces. p04, p05 and p06 follow this same shape of seven text entries and then
      // four numeric ones.
      Rtf ("p03", "2X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "9X",  Fonts.Arial8, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // "24Z" is the only spec here that ends in Z rather than X. p06 repeats it, while p04 and
      // p05 use "18X" in this position.
      Rtf ("p03", "24Z", Fonts.Arial8, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "3X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "2X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "6X",  Fonts.Arial8, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The text in braces has three sections separated by semicolons, as in a .NET custom numeric
      // format: positive values, then negative values with a literal leading minus, then zero as a
      // single space. Read that way, 0 prints as a blank rather than 0.00, and a nonzero value
      // shows two decimals. For example, 12.5 ends in 12.50, and -12.5 gets a leading minus.
      Rtf ("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p04 is drawn in DarkGreen. Its first six entries pass false for the boolean argument,
      // while the seventh ("11X") and the four numeric entries pass true. p03 and p06 pass true
      // throughout.
      Rtf ("p04", "2X",  Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "9X",  Fonts.Arial8, Alignment.Left,   false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "18X", Fonts.Arial8, Alignment.Left,   false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "3X",  Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "2X",  Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "6X",  Fonts.Arial8, Alignment.Left,   false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf ("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

      // p05 matches p04 entry for entry, in spec, alignment and flag, with DarkBlue in place of
      // DarkGreen.
      Rtf ("p05", "2X",  Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "9X",  Fonts.Arial8, Alignment.Left,   false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "18X", Fonts.Arial8, Alignment.Left,   false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "3X",  Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "2X",  Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "6X",  Fonts.Arial8, Alignment.Left,   false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf ("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      
      // p06 copies p03's specs, alignments and flags, including "24Z", but uses Purple instead of
      // Black.
      Rtf ("p06", "2X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "9X",  Fonts.Arial8, Alignment.Left,   true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "24Z", Fonts.Arial8, Alignment.Left,   true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "3X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "2X",  Fonts.Arial8, Alignment.Justify, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "6X",  Fonts.Arial8, Alignment.Left,   true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
      Rtf ("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right,  true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);

      // These two calls take no row key, unlike every other call in this method. They come after
      // all Rtf registrations and before any per-key formatting.
      MarginesInit (0, 5, 0, 0);
            
      Skala (100, 95);
      
      // Only x04 gets this setting, passed with false; no other key is given to
      // SeparatorBeforeFirstColumn.
      SeparatorBeforeFirstColumn ("x04", false);
      
      // Among the x keys, only x01 gets a TopBorder, and x01 and x04 get identical BottomBorder
      // arguments (0, 3, 1, 2, 0). x00 gets no FormatRow or border call. The 3 in these border
      // calls equals the number of entries each x key registers above, and it is a literal, so it
      // does not follow changes to that count.
      FormatRow ("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder ("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder ("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // x02 and x03 receive identical FormatRow arguments and no borders. x04 differs from them
      // only in its first and fifth numbers (1 and 2 instead of 0).
      FormatRow ("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow ("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow ("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder ("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      
      // Every p FormatRow call passes CourierNew12 and Black, even for p04 to p06, whose Rtf
      // entries use Arial8 and coloured text. The font and colour given here therefore do not
      // repeat the per-entry ones. p01 and p02 share the trailing 3, 3, and p03 to p06 all pass 4,
      // 0, 0, 2, 2.
      FormatRow ("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow ("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow ("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow ("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow ("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow ("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      
      // Each p key from p01 to p06 gets a top and bottom border pair with 11 in the second
      // position. That matches the number of Rtf entries registered per p key. p01 and p02 pass 3
      // in the fourth position, while p03 to p06 pass 2.
      TopBorder ("p01", 0, 11, 1, 3, KnownColor.Black);
      BottomBorder ("p01", 0, 11, 1, 3, 0, KnownColor.Black);
      
      TopBorder ("p02", 0, 11, 1, 3, KnownColor.Black);
      BottomBorder ("p02", 0, 11, 1, 3, 0, KnownColor.Black);
      
      // p03 to p06 pass identical border and FormatRow arguments, so these four keys differ from
      // one another only in their Rtf entries: specs, colours and flags.
      TopBorder ("p03", 0, 11, 1, 2, KnownColor.Black);
      BottomBorder ("p03", 0, 11, 1, 2, 0, KnownColor.Black);
      
      TopBorder ("p04", 0, 11, 1, 2, KnownColor.Black);
      BottomBorder ("p04", 0, 11, 1, 2, 0, KnownColor.Black);
      
      TopBorder ("p05", 0, 11, 1, 2, KnownColor.Black);
      BottomBorder ("p05", 0, 11, 1, 2, 0, KnownColor.Black);
      
      TopBorder ("p06", 0, 11, 1, 2, KnownColor.Black);
      BottomBorder ("p06", 0, 11, 1, 2, 0, KnownColor.Black);
    }
  }
}
