/*
 * Configures the REJVATZAKUP report by overriding ReportBase.Init with a fixed sequence of calls
 * to helpers inherited from the base class. First, Rtf is called many times for each row key
 * (x00–x04, p00–p11 and p18). Each call pairs a pattern string with a font, an alignment, a flag
 * and three colours. The calls under one key carry no index, so their order is the only thing that
 * separates them. Next, MarginesInit and Skala set values that take no row key. Last, FormatRow,
 * TopBorder, BottomBorder and SeparatorBeforeFirstColumn attach numbers, a font and a colour to
 * some of the same keys.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
  public partial class REJVATZAKUP : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// The body has no branches, loops or input, and it returns nothing. Every argument is a
    /// literal, so each run of Init passes exactly the same settings to the base class. An
    /// exception thrown by any helper leaves all later calls unmade. The calls run in three groups:
    /// all Rtf entries, then the two report-wide calls, then the row settings. Nothing here shows
    /// whether the base class relies on that order, so keep it when editing.
    /// </summary>
    public override void Init()
    {
      #region Formatki
      // Each x key gets exactly three entries, with patterns 42X, 5X and 43X in that order. All of
      // them use CourierNew10 with DarkSlateGray as both first colours. Between x00 and x04 only
      // the alignment and the flag vary. x00 aligns all three entries Left.
      Rtf("x00", "42X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x01 centres all three entries. It is also the only x key that receives both a TopBorder
      // and a BottomBorder in the row settings below.
      Rtf("x01", "42X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x02 and x03 differ only in how the third entry is aligned: Left here, Right in x03. Both
      // keys get a FormatRow call later but no border call.
      Rtf("x02", "42X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "42X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x key whose flag is false on all three entries. It is also one of the two
      // keys passed to SeparatorBeforeFirstColumn. It receives a BottomBorder without a TopBorder.
      Rtf("x04", "42X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // Every Rtf call in this method passes one colour twice and then White, and within a key
      // that colour never changes. p00 has 18 entries, all Arial8, Black and Left-aligned, with
      // the flag false only on the first two. Its sequence of pattern codes matches no other p
      // key. p00 gets no FormatRow and no border call, only SeparatorBeforeFirstColumn.
      Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This call repeats the previous one exactly. With no index argument, the two entries can be
      // told apart only by their place in the sequence, so removing either one moves every later
      // p00 entry up by one position.
      Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01, p02, p03 and p04 use the same 18 pattern codes in the same order: 3X, 3X, 4X, 8X, 8X,
      // 10X, 4X, 11X, 12X, 9X, 10X, 9X, 9X, 9X, 13X, 9X, 13X, 13X. They differ only in alignment,
      // flag, font and colour. In p01 the flag is false at positions 2, 4, 8 and 10. Alignment
      // runs Center, Right, Center, then Center through position 7, Left for positions 8–11, and
      // Center from 12 on.
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 differs from p01 only in its first three entries: Left, Center, Left with the flag
      // true. From position 4 on, both keys match entry for entry, including the false flags at
      // positions 8 and 10.
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 keeps the shared pattern list but aligns positions 1–4 Left and every later position
      // Center. The flag is false only at positions 2 and 4. From position 8 on, this differs from
      // p01 and p02, which align positions 8–11 Left with two false flags.
      Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p04 uses Arial11 in DarkOrchid for all 18 entries and is the only key with that colour.
      // Its flag is false everywhere except positions 15 and 18, which are both 13X entries. Its
      // alignments match p03 for positions 1–9, with Left for positions 10 and 11.
      Rtf("p04", "3X", Fonts.Arial11, Alignment.Left, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial11, Alignment.Left, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "4X", Fonts.Arial11, Alignment.Left, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "8X", Fonts.Arial11, Alignment.Left, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "8X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "10X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "4X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "11X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "12X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial11, Alignment.Left, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "10X", Fonts.Arial11, Alignment.Left, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "13X", Fonts.Arial11, Alignment.Center, true, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "13X", Fonts.Arial11, Alignment.Center, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      Rtf("p04", "13X", Fonts.Arial11, Alignment.Center, true, KnownColor.DarkOrchid, KnownColor.DarkOrchid, KnownColor.White);
      // p05 keeps the first three codes of the p01 group (3X, 3X, 4X) but replaces the rest. Two
      // Add.MM.yy patterns come next, then 20Z and 3Z, then eleven numeric patterns, for 18
      // entries in all. Positions 1 and 3 are Right-aligned, and the flag is false only at
      // position 2.
      Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The Add.MM.yy pattern fills positions 4 and 5 here and in p07, p08, p18, p09, p10 and p11,
      // always Center-aligned.
      Rtf("p05", "Add.MM.yy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "Add.MM.yy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p05 is the only key with 20Z and 3Z, and the only one that uses CourierNew7Bold. p07, p08,
      // p18, p09, p10 and p11 put 15X and 2Z in these two positions instead.
      Rtf("p05", "20Z", Fonts.CourierNew7Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Eleven identical numeric patterns fill positions 8 to 18 in p05, p07, p08, p18, p09, p10
      // and p11. Read as a .NET custom numeric format, the part inside the braces has three
      // sections split by semicolons: positive, negative and zero. Two decimals are always shown,
      // negatives get a leading minus, and zero prints as a single space. The spaces between the #
      // groups are literal, so 1234567.5 comes out as 1 234 567.50, with the culture's decimal
      // mark.
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p06 follows the p01 pattern list for its first 13 entries and then ends with a 13X. That
      // gives it 14 entries, where every other p key has 18. The flag is false on every entry
      // except the last.
      Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This is the only Verdana8 entry in the method; every other p06 entry uses Arial8.
      Rtf("p06", "3X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "9X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "9X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p06", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p07 has the same shape as p05: three codes, two Add.MM.yy, two text codes and eleven
      // numeric patterns. It uses 15X and 2Z where p05 has 20Z and 3Z. Arial9 is used at positions
      // 1, 2, 6 and 7, and Arial8 elsewhere. As in p05, the flag is false only at position 2.
      Rtf("p07", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "Add.MM.yy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "Add.MM.yy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "2Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p08, p18, p09, p10 and p11 copy p07's pattern list and alignments exactly. They set the
      // flag false on positions 1 to 6 and true from position 7 on. p08 and p18 use DarkCyan. p08
      // uses Arial9 on the first seven entries and Arial8 on the eleven numeric ones.
      Rtf("p08", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "Add.MM.yy", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "Add.MM.yy", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "15X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "2Z", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      // p18 matches p08 in pattern, alignment, flag and colour, and differs only in font size. It
      // uses Arial10 at positions 1, 2, 6 and 7, and Arial9 at positions 3 to 5 and on every
      // numeric entry.
      Rtf("p18", "3X", Fonts.Arial10, Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "3X", Fonts.Arial10, Alignment.Left, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "Add.MM.yy", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "Add.MM.yy", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "15X", Fonts.Arial10, Alignment.Center, false, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "2Z", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkCyan, KnownColor.DarkCyan, KnownColor.White);
      // p09 is the only key set entirely in bold: Arial10Bold on positions 1 to 5 and Arial9Bold
      // from position 6 on. Every entry is Indigo.
      Rtf("p09", "3X", Fonts.Arial10Bold, Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "3X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "4X", Fonts.Arial10Bold, Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "Add.MM.yy", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "Add.MM.yy", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "15X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "2Z", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      // p10 and p11 have identical entries, one for one. Each uses Arial11 at positions 1, 2 and
      // 6, Arial10 at 3, 4, 5 and 7, and Arial9 on the numbers, all in Indigo. Their border calls
      // are identical too, so the first FormatRow number is the only argument that differs between
      // the two keys.
      Rtf("p10", "3X", Fonts.Arial11, Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "3X", Fonts.Arial11, Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "4X", Fonts.Arial10, Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "Add.MM.yy", Fonts.Arial10, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "Add.MM.yy", Fonts.Arial10, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "15X", Fonts.Arial11, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "2Z", Fonts.Arial10, Alignment.Center, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      // These are the same 18 entries as p10, in the same order and with the same flags.
      Rtf("p11", "3X", Fonts.Arial11, Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "3X", Fonts.Arial11, Alignment.Left, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "4X", Fonts.Arial10, Alignment.Right, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "Add.MM.yy", Fonts.Arial10, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "Add.MM.yy", Fonts.Arial10, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "15X", Fonts.Arial11, Alignment.Center, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "2Z", Fonts.Arial10, Alignment.Center, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
      Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);

      #endregion

      #region Parametry ogolne wydrukow
      // MarginesInit and Skala are the only calls in Init that take no row key, so they apply to
      // the report as a whole rather than to one row kind. Both take 1 as their first argument.
      MarginesInit(1,  5, 5, 2);
      Skala(1, 88);
      #endregion

      #region Wszystkie kolumny; odstepy
      // WYJATKOWA "KOLUMNA" NA POCZATKU (dla pierwszych sklejonych wydrukow)
      SeparatorBeforeFirstColumn("x04", false);
      #endregion

    #region ROZNE RODZAJE KOLUMN + ODSTEPY + ZAOKRAGLENIE

    // FormatRow takes five numbers, then a font and a colour. The second number is 0 in every
    // call. The third number is 5 for each x key and 0 for each p key. The x keys get CourierNew10
    // DarkSlateGray, matching their Rtf entries. Every p key gets CourierNew12 Black, even though
    // its Rtf entries use other fonts and colours. The helpers themselves decide which setting
    // takes effect.
    FormatRow("x01", 			4, 		0, 			5, 			4, 			2, 			Fonts.CourierNew10,KnownColor.DarkSlateGray);
    // Wherever borders are set, the fourth TopBorder number equals the fourth FormatRow number of
    // that key, and the fourth BottomBorder number equals the fifth. For x01 that gives 4 and 2.
    TopBorder("x01", 		0, 		3, 			1, 			4, 			                  	KnownColor.DarkSlateGray);
    // BottomBorder takes one more number than TopBorder, and that fifth number is 0 in every call
    // in this method.
    BottomBorder("x01", 		0, 		3, 			1, 			2, 			0				 	, KnownColor.DarkSlateGray);
    // x02 and x03 pass only the third number, 5, and receive no borders. x00 gets no FormatRow
    // call at all.
    FormatRow("x02", 			0, 		0, 			5, 			0, 			0, 			Fonts.CourierNew10,KnownColor.DarkSlateGray);
    FormatRow("x03", 			0, 		0, 			5, 			0, 			0, 			Fonts.CourierNew10,KnownColor.DarkSlateGray);

    // x04 gets a BottomBorder but no TopBorder. Its bottom border's fourth number, 2, equals this
    // call's fifth number, following the same pairing as x01.
    FormatRow("x04", 			1, 		0, 			5, 			0, 			2, 			Fonts.CourierNew10,KnownColor.DarkSlateGray);
    BottomBorder("x04", 		0, 		3, 			1, 			2, 			0				 	, KnownColor.DarkSlateGray);

    #endregion

    #region Pozycje w wydrukach

    #region Odstep na poczatku dla pozycji z nazwa naglowka
    // p00 and x04 are the only keys passed to SeparatorBeforeFirstColumn, both with false. p00
    // receives no other row setting.
    SeparatorBeforeFirstColumn("p00", false);



    #endregion

    #region ROZNE RODZAJE KOLUMN + BORDIURKI + ODSTEPY + ZAOKRAGLENIE

    // The first FormatRow number varies across the p keys. It is 0 for p08 and p09, 1 for p03 and
    // p11, 2 for p01, p06, p10 and p18, and 4 for p02, p04, p05 and p07.
    FormatRow("p01", 			2, 		0, 			0, 			2, 			 2, 		          	 Fonts.CourierNew12,KnownColor.Black);
    FormatRow("p02", 			4, 		0, 			0, 			2, 			 2, 		             Fonts.CourierNew12,KnownColor.Black);
    FormatRow("p03", 			1, 		0, 			0, 			2, 			 2, 		             Fonts.CourierNew12,KnownColor.Black);
    FormatRow("p04", 			4, 		0, 			0, 			2, 			 2, 		             Fonts.CourierNew12,KnownColor.Black);

    // p05, p06 and p07 are the only keys with 1 as their fourth and fifth numbers. Every other p
    // key uses 2. Their border calls use 1 in the matching positions.
    FormatRow("p05", 			4, 		0, 			0, 			1, 			 1, 		             Fonts.CourierNew12,KnownColor.Black);
    FormatRow("p06", 			2, 		0, 			0, 			1, 			 1, 		             Fonts.CourierNew12,KnownColor.Black);
    FormatRow("p07", 			4, 		0, 			0, 			1, 			 1, 		             Fonts.CourierNew12,KnownColor.Black);

    // p08 and p09 have identical FormatRow and border numbers. They differ only in the fonts and
    // colours of their Rtf entries.
    FormatRow("p08", 			0, 		0, 			0, 			2, 			 2, 		             Fonts.CourierNew12,KnownColor.Black);
    FormatRow("p09", 			0, 		0, 			0, 			2, 			 2, 		             Fonts.CourierNew12,KnownColor.Black);
    // This number, 2 here and 1 for p11, is the only argument that separates p10 from p11 anywhere
    // in the method.
    FormatRow("p10", 			2, 		0, 			0, 			2, 			 2, 		                  Fonts.CourierNew12,KnownColor.Black);
    FormatRow("p11", 			1, 		0, 			0, 			2, 			 2, 		                  Fonts.CourierNew12,KnownColor.Black);

    // p18's FormatRow numbers equal p10's, and the same holds for its border numbers.
    FormatRow("p18", 			2, 		0, 			0, 			2, 			 2, 		                  Fonts.CourierNew12,KnownColor.Black);

    // The second border number is 18 for p01, p03, p04, p10, p11, p18 and p06's top border. It is
    // 0 for p02, p05, p07, p08, p09 and p06's bottom border. x01 uses 3.
    TopBorder("p01", 		0, 		18, 		1, 			2, 			                  	KnownColor.Black);
    BottomBorder("p01", 		0, 		18, 		1, 			2, 			 0			          	, KnownColor.Black);

    TopBorder("p02", 		0, 		0, 			1, 			2, 			                  	KnownColor.Black);
    BottomBorder("p02", 		0, 		0, 			1, 			2, 			 0			          	, KnownColor.Black);

    // p03 and p04 are the only keys whose third border number is 0. Every other border call passes
    // 1 there.
    TopBorder("p03", 		0, 		18, 		0, 			2, 			                  	KnownColor.Black);
    BottomBorder("p03", 		0, 		18, 		0, 			2, 			 0			          	, KnownColor.Black);

    TopBorder("p04", 		0, 		18, 		0, 			2, 			                  	KnownColor.Black);
    BottomBorder("p04", 		0, 		18, 		0, 			2, 			 0			          	, KnownColor.Black);

    // p05 and p07 have identical border numbers, 0, 0, 1 and 1, and identical FormatRow numbers.
    TopBorder("p05", 		0, 		0, 			1, 			1, 			                  	KnownColor.Black);
    BottomBorder("p05", 		0, 		0, 			1, 			1, 			 0			          	, KnownColor.Black);

    // p06 is the only key whose top and bottom borders differ in the second number: 18 on top and
    // 0 below.
    TopBorder("p06", 		0, 		18, 		1, 			1, 			                  	KnownColor.Black);
    BottomBorder("p06", 		0, 		0, 			1, 			1, 			 0			          	, KnownColor.Black);

    TopBorder("p07", 		0, 		0, 			1, 			1, 			                  	KnownColor.Black);
    BottomBorder("p07", 		0, 		0, 			1, 			1, 			 0			          	, KnownColor.Black);

    // p08 and p09 repeat the same numbers for both borders, matching their identical FormatRow
    // calls.
    TopBorder("p08", 		0, 		0, 			1, 			2, 			                  	KnownColor.Black);
    BottomBorder("p08", 		0, 		0, 			1, 			2, 			 0			          	, KnownColor.Black);

    TopBorder("p09", 		0, 		0, 			1, 			2, 			                  	KnownColor.Black);
    BottomBorder("p09", 		0, 		0, 			1, 			2, 			 0			          	, KnownColor.Black);

    // p10, p11 and p18 all use the same border numbers, 0, 18, 1 and 2, on both top and bottom.
    TopBorder("p10", 		0, 		18, 		1, 			2, 			                  	KnownColor.Black);
    BottomBorder("p10", 		0, 		18, 		1, 			2, 			 0			          	, KnownColor.Black);

    TopBorder("p11", 		0, 		18, 		1, 			2, 			                  	KnownColor.Black);
    BottomBorder("p11", 		0, 		18, 		1, 			2, 			 0			          	, KnownColor.Black);

    TopBorder("p18", 		0, 		18, 		1, 			2, 			                  	KnownColor.Black);
    BottomBorder("p18", 		0, 		18, 		1, 			2, 			 0			          	, KnownColor.Black);


    #endregion
    #endregion

    }
  }
}
