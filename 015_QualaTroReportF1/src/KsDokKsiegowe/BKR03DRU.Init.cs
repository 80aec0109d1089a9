/*
 * Sets up a report layout. It registers twelve Rtf entries, in a fixed order, for each of nine row
 * keys (p00–p05, p07, p10, p11). It then applies margins, scale, first-column separators, row
 * formatting and top/bottom borders to some of those keys. Each Rtf call passes a key, a spec
 * string or a braced numeric pattern, a font, an alignment, a boolean flag and three KnownColor
 * values. Only Init is defined here, and it works entirely through calls inherited from
 * ReportBase, so any state it builds lives in that base.
 */
using System;
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKsiegowe
{
  public partial class BKR03DRU : ReportBase
  {
    /// <summary>
    /// Runs as one straight sequence with no branches or loops, so every run registers exactly the
    /// same 108 Rtf entries (nine keys times twelve) before any per-key formatting call. Positions
    /// below are counted from zero in call order within a key. Adding or removing an Rtf call for a
    /// key moves every later entry of that key, so the numeric ranges passed to the border calls
    /// further down should be checked whenever that happens.
    /// </summary>
    public override void Init()
    {
      // p00, p01 and p02 share one style: Arial8, Left alignment, flag true and black, black,
      // white colours for all twelve entries. Only their widths differ. p00 has 3, 8, 2, 2 and 15
      // at positions 0, 4, 6, 7 and 9, where p01 and p02 have 2, 7, 3, 3 and 13.
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 and p02 register identical entry lists. The only difference between the two keys here
      // is the second argument of their FormatRow calls below: 2 for p01, 1 for p02.
      Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 is the first key with mixed alignments. Position 0 is centred, position 2 is
      // right-aligned, positions 8 and 9 are centred, and the last two entries use
      // Alignment.Decimal with a braced numeric pattern instead of a width spec. Every flag in p03
      // is true.
      Rtf("p03", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Z-suffixed specs appear only in p03, p05 and p07. In every case they are paired with
      // CourierNew8 and Center alignment, while all X-suffixed specs use an Arial font.
      Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "7X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8,  Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The braced pattern has three semicolon-separated sections in the .NET custom numeric
      // layout of positive, negative and zero. The zero section is a single space, and the
      // negative section carries its own leading minus sign. The identical pattern is used for the
      // last two positions of p03, p04, p05, p10 and p11.
      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // In p04, positions 0–7 have the flag set to false, and positions 8–11 have it set to true.
      // Positions 9–11 switch to Arial8Bold. Those same three positions are where the p04 top and
      // bottom borders start, at 9.
      Rtf("p04", "2X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "16X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "18X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This is the one true-flag entry in p04 still set in regular Arial8. The bold font begins
      // at the next position.
      Rtf("p04", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "13X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p05 follows the p03 pattern with a few differences. Its position 0 flag is false, its Z
      // specs are 16Z and 19Z instead of 18Z and 18Z, and its position 8 is 9X instead of 7X. Its
      // fonts, alignments and the two decimal entries match p03 position by position.
      Rtf("p05", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "16Z", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "7X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "19Z", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p07 starts from the p05 shape at positions 0–7, but its first width is 3 and its first Z
      // spec is 18Z. All eight of those entries have the flag set to false. Its last two positions
      // are plain left-aligned text specs (15X and 14X) rather than decimal patterns. Only
      // positions 8, 10 and 11 have the flag set to true.
      Rtf("p07", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "18Z", Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "7X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "19Z", Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial8,  Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Position 8 here is the only true flag among p07's first ten entries. Position 9, the first
      // one covered by p07's borders, stays false.
      Rtf("p07", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "13X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "15X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "14X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p10 and p11 are the only keys that pass CadetBlue instead of Black as the first two colour
      // arguments; the third colour stays White. All their flags are true. The two keys have
      // identical specs and differ only in alignment: position 0 is Center in p10 and Left in p11,
      // and positions 4 and 5 are Left in p10 and Center in p11.
      Rtf("p10", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "17X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "7X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "19X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "3X", Fonts.Arial8,  Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "9X", Fonts.Arial8,  Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "11X", Fonts.Arial8,  Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      // None of the FormatRow, border or separator calls below name p10 or p11, so only their Rtf
      // entries apply here.
      Rtf("p11", "2X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "3X", Fonts.Arial8,  Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "17X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "3X", Fonts.Arial8,  Alignment.Left, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "3X", Fonts.Arial8,  Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "9X", Fonts.Arial8,  Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "11X", Fonts.Arial8,  Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      // These two calls take no row key, unlike every call after them. They run only after all
      // nine keys have been registered.
      MarginesInit(1, 5, 5, 2);
      Skala(1, 90);
      // Only p00, p04 and p07 get this call, each with false. All the other keys are left without
      // a SeparatorBeforeFirstColumn call here.
      SeparatorBeforeFirstColumn("p00", false);
      SeparatorBeforeFirstColumn("p04", false);
      SeparatorBeforeFirstColumn("p07", false);
      // FormatRow is called for p01–p05 and, further down, for p07, always with the same arguments
      // apart from the second one. That argument is 2 for p01, 1 for p02 and 4 for p03, p04, p05
      // and p07. p00, p10 and p11 get no FormatRow call.
      FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // Each TopBorder is paired with a BottomBorder for the same key, with the same first range
      // numbers and the same colour. BottomBorder takes one extra 0 before the colour. The upper
      // value 12 equals the number of Rtf entries per key. p01, p02, p03 and p05 use the range
      // starting at 0.
      TopBorder("p01", 0, 12, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 12, 0, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 12, 0, 2, KnownColor.Black);
      BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);
      TopBorder("p03", 0, 12, 0, 2, KnownColor.Black);
      BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);
      // p04 starts its border range at 9 instead of 0. That start lines up with the three
      // Arial8Bold entries at positions 9–11.
      TopBorder("p04", 9, 12, 0, 2, KnownColor.Black);
      BottomBorder("p04", 9, 12, 0, 2, 0, KnownColor.Black);
      TopBorder("p05", 0, 12, 0, 2, KnownColor.Black);
      BottomBorder("p05", 0, 12, 0, 2, 0, KnownColor.Black);
      // p07 is formatted after the p01–p05 block, with the same FormatRow arguments as p03–p05.
      // Its border range also starts at 9, covering position 9 (13X) and the two text specs at
      // positions 10 and 11.
      FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p07", 9, 12, 0, 2, KnownColor.Black);
      BottomBorder("p07", 9, 12, 0, 2, 0, KnownColor.Black);
    }
  }
}
