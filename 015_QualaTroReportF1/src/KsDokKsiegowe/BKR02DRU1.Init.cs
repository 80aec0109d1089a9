/*
 * Builds the column and row styling for the BKR02DRU1 report by overriding ReportBase.Init,
 * calling only helpers inherited from the base class. Each row format is a string key
 * ("p00"–"p05", "p07", "p10", "p11"), and every one gets exactly twelve columns through twelve
 * consecutive Rtf calls, so the call order sets the column order. After all keys are registered,
 * the same keys are passed to the margin, separator, FormatRow and border helpers. Those helpers
 * only name keys that the Rtf blocks above have already defined.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
  public partial class BKR02DRU1 : ReportBase
  {
    /// <summary>
    /// Builds the whole layout in one pass with no branching. Nine blocks of twelve Rtf calls add
    /// the columns of each row format, left to right. Then MarginesInit and Skala set page-level
    /// values, and SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder adjust
    /// selected keys. Adding a column to a key means adding an Rtf call in its block at the
    /// position it should appear. The arguments of each Rtf call run: key, width pattern, font,
    /// alignment flags, a boolean, then three KnownColor values.
    /// </summary>
    public override void Init()
    {
      //1p00 NAGLOWEK1 formatwiersza(dáugosc)
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "10X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "16X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "18X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "2X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "2X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //2p01 NAGLOWEK2 formatwiersza(dáugosc)
      Rtf("p01", "2X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "10X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "16X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "18X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //3p02 seadnikowa linia przedzielajca formatwiersza(dáugosc)
      Rtf("p02", "2X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "10X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "16X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "7X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "18X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "8X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //4p03 TYTUAIMIAPOLA formatwiersza(dáugosc)
      Rtf("p03", "2X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial8, Alignment.Center | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The "18Z" columns at positions four and six use the monospaced CourierNew8 instead of
      // Arial8, unlike the "X" columns around them.
      Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "7X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "6X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "13X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The two final columns take a braced pattern instead of a width. Read as a .NET custom
      // numeric format, it has three sections separated by ';': positive, negative and zero. For
      // example, -12.5 falls in the second section and is shown with a leading minus and two
      // decimals. A value of 0 falls in the third section, which is a single space, so zero prints
      // blank. Alignment.Decimal replaces Right on these columns.
      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //5p04 DANEIZBIOR2 formatwiersza(dáugosc)
      Rtf("p04", "2X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial8, Alignment.Center | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "16X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "7X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "18X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // From here on, p04 switches the boolean to true, matching the amount columns that follow.
      Rtf("p04", "8X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The tenth column and both amount columns of p04 use Arial8Bold. No other key uses it, so
      // p04 is the only row printed partly in bold.
      Rtf("p04", "13X", Fonts.Arial8Bold, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The same three-section pattern as in p03, so p04 amounts line up under p03 amounts: same
      // position, Decimal alignment, blank on zero.
      Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Decimal | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Decimal | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //6p05 DANEILOSCIOWE formatwiersza(dáugosc)
      Rtf("p05", "2X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "9X", Fonts.Arial8, Alignment.Center | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // A 15Z CourierNew8 column, narrower than p03's 18Z at the same position. Column six is
      // widened to 19 to compensate.
      Rtf("p05", "15Z", Fonts.CourierNew8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "7X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "19Z", Fonts.CourierNew8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "8X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "13X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Amount columns for p05 use plain Arial8, not bold as in p04, with the same Decimal
      // alignment and blank-on-zero pattern.
      Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //7p07 SUMYKOLUMN formatwiersza(dáugosc)
      Rtf("p07", "3X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "9X", Fonts.Arial8, Alignment.Center | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "18Z", Fonts.Arial8, Alignment.Left | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "7X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "19Z", Fonts.CourierNew8, Alignment.Left | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The ninth column is the first in p07 with the flag true. Columns ten is false again, and
      // the last two are true.
      Rtf("p07", "8X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "11X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "15X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p07", "14X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // 10p10 stopkainna6col formatwiersza(dáugosc)
      Rtf("p10", "2X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "9X", Fonts.Arial8, Alignment.Center | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "17X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "7X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "19X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "8X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      // The amount pattern is repeated here with the CadetBlue colours, so a zero total also shows
      // blank in this row.
      Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      // 11p11 STOPKArazem formatwiersza(dáugosc)
      Rtf("p11", "2X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "9X", Fonts.Arial8, Alignment.Center | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "17X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "7X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "19X", Fonts.Arial8, Alignment.Left | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "3X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "8X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "11X", Fonts.Arial8, Alignment.Right | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      // The same two-decimal amount pattern as p10, Decimal-aligned, with zero rendered as a
      // blank.
      Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal | Alignment.VCenter, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

      //11 - formatowanie wyswietlania wierszy
      MarginesInit(1, 5, 5, 2); //marginesy wydruku; margines poziomu; margines pionu; odstep pomiedzy wierszami
      // Skala is called once with 1 and 90, after margins are set and before any per-key
      // formatting.
      Skala(1, 90);
      //SeparatorBeforeFirstColumn -> przedzielanie wierszy: headerwiersza = p00; stopkainna6col = p04; stopkainna14col = p07;

      SeparatorBeforeFirstColumn("p00", false);
      SeparatorBeforeFirstColumn("p04", false);
      SeparatorBeforeFirstColumn("p07", false);
      //FormatRow -> ustawienie rodzaju czcionki dla wszystkich wierszy
      FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);  //headerwiersza
      // p02 is the only key given 1 as the second argument, against 2 for p01 and 4 for all other
      // formatted keys.
      FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);  //separatormiedzyliniowy
      FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);  //tytualkolumn
      FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);  //stopkainna6col
      FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);  //daneiloscio
      //TopBorder -> ustawienie grubosci gornej banicy wiersza
      TopBorder("p01", 0, 12, 0, 2, KnownColor.Black); //headerwiersza        p01
      TopBorder("p02", 0, 12, 0, 2, KnownColor.Black); //separatormiedzyliniowy       p02
      TopBorder("p03", 0, 12, 0, 2, KnownColor.Black); //tytualkolumn         p03
      // p04 takes 9 as the first argument in both TopBorder and BottomBorder, setting it apart
      // from p01, p02, p03 and p05, which use 0.
      TopBorder("p04", 9, 12, 0, 2, KnownColor.Black); //stopkainna6col       p04
      TopBorder("p05", 0, 12, 0, 2, KnownColor.Black);     //daneiloscio  p05
      //BottomBorder -> ustawienie grubosci dolnej banicy wiersza
      BottomBorder("p01", 0, 12, 0, 2, 0, KnownColor.Black);//headerwiersza   p01
      BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);//separatormiedzyliniowy  p02
      BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);//tytualkolumn    p03
      BottomBorder("p04", 9, 12, 0, 2, 0, KnownColor.Black);//stopkainna6col  p04
      BottomBorder("p05", 0, 12, 0, 2, 0, KnownColor.Black);//daneiloscio     p05
      // p07's FormatRow, TopBorder and BottomBorder are grouped after the other keys' border
      // calls. They use the same values as p04: 4 for FormatRow and 9 for both borders, so the two
      // keys are configured alike apart from their columns.
      FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black); //sumykolumn
      // 9 as the first argument, the same as p04's top border.
      TopBorder("p07", 9, 12, 0, 2, KnownColor.Black); //                   p07
      // 9 as the first argument and 0 as the extra value, the same as p04's bottom border.
      BottomBorder("p07", 9, 12, 0, 2, 0, KnownColor.Black);//              p07
    }
  }
}
