/*
 * Defines every print row the account analysis uses, keyed by name. The x rows have three cells.
 * The p and e rows have seventeen, the same number of values each DruP and DruY call passes in
 * A01, A02, A91 and A92. A01 prints p02, e02, p08, p01 and p03; A02 prints p01, p12, e12 and p13;
 * A91 prints p05, p21, p22 and e02; A92 prints p05 and p04. Rows come in families that copy each
 * other cell for cell, some with Maroon in place of Black (p00/P00, p01/P01/p10, p02/p12, p03/p13,
 * p04/p05, e00/E00, e02/E02/e12/E12). A style change meant for a family has to be repeated in each
 * member.
 */
using System.Drawing;
using QualaTro.Algor;



namespace QualaTro.Report.F1.KsZlAnalityka2
{
  /// <summary>
  /// Print layout for the account analysis report. Init registers cell styles for each row key,
  /// then page setup, then row spacing and borders. Row keys are plain strings that every later
  /// call repeats verbatim. Renaming a key therefore means renaming it in each Rtf, FormatRow,
  /// border and separator call below.
  /// </summary>
  public partial class ANALKONTZL2 : ReportBase
  {
    /// <summary>
    /// Each Rtf call adds one cell style to the row named by its first argument. Every call passes
    /// the same colour twice followed by White. Only DarkSlateGray, Black, Maroon and Navy appear
    /// as that colour.
    /// </summary>
    public override void Init()
    {
      // The x rows have three cells each, 37X, 5X and 43X, always in that order. x00 to x04 differ
      // only in alignment and in the boolean flag.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x00 is named only by these three Rtf calls; no FormatRow, border or separator call below
      // mentions it, unlike x01 to x04.
      Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // 43X is the widest of the three x cells. None of the widths 37X, 5X or 43X occurs in the
      // seventeen-cell rows.
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // x01 left-aligns all three cells where x00 centres them. Font, colours and flag are the
      // same as x00's.
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      // x02 is the first x row with mixed alignment: right, left, centre. x03 keeps that pattern
      // and right-aligns the last cell as well.
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      
      // x04 is the only x row that passes false for the flag. x01 to x03 and x00 pass true.
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 aligns right, centre, centre, which differs from x02 only in the 5X cell.
      Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false,
            KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // Every p and e row defines seventeen cells in one fixed sequence: 1X, 7X, 3X, ####, ###,
      // 3X, ####, ###, 6X, 18X, 14X, 1X, 2X, 3X, 1X, then two final cells. The border calls at the
      // end pass 17 for these rows and 3 for the three-cell x rows, matching each row's cell
      // count. Keep those border arguments equal to the cell count when a cell is added or
      // removed.
      Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // A91 passes p21 seventeen values. In order, "Konto" comes first, "Nazwa konta" seventh (the
      // second #### cell), and "O", "Kwota" and "zł" fill the last three cells.
      Rtf("p21", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // #### and ### are passed as written, not in the width-plus-X form used by the other cells.
      // They sit in the same positions in every p and e row.
      Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // In p21 this first ### passes false, as does the second ###. p22, p00, P00, p01, P01 and
      // p10 set true on the second ### instead.
      Rtf("p21", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p21", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // In p21 only this 3X, the 1X after it and the last 14X pass true.
      Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // This 1X holds A91's "O" heading and uses Tahoma9 like the two text cells after it.
      Rtf("p21", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      
      // In p21, p22, p00, P00, e00 and E00 the last two cells are 14X text cells. The other p and
      // e rows put the amount format there.
      Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // Unlike the first 14X, this one is centred and passes true; it takes the "zł" value.
      Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      
      // p22 keeps p21's widths. It sets the flag true on the second ### and on 14X, and
      // left-aligns 18X, 14X and both final cells.
      Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // A91 fills p22 with the posting headings: an empty first value, then "Data Tp" second
      // through "Os." fourteenth, an empty fifteenth, then "Wn" and "Ma". A83 selects seventeen
      // columns after its sort key, ending with kwota_wn and kwota_ma. That is the same count,
      // with the two amount columns last.
      Rtf("p22", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // The tenth and eleventh values A91 gives p22 are "Nr dowodu" and "Opis", so these two
      // left-aligned cells carry those headings.
      Rtf("p22", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "14X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // "Wn" and "Ma" fall in these two 14X cells. Both are left-aligned, and the first passes
      // true here but false in p21.
      Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      
      
      // p00 and P00 are identical cell for cell. No FormatRow, border or separator call in Init
      // names either of them, nor e00 or E00. Editing one of the pair leaves them different unless
      // both are changed together.
      Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // p00 matches p22 in fonts and flags except in three cells: 18X is centred, the first 14X is
      // right-aligned, and the first final 14X passes false.
      Rtf("p00", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);


      Rtf("P00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("P00", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);

      
      // p01 is the first row whose last two cells carry an amount format instead of a 14X text
      // cell.
      Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // Cells 1 to 15 of p01 repeat p00 exactly; only the last two change from text to amounts.
      // A01 hands "p01" to DTVDruLoad for the month's postings from A83, and A02 passes it to
      // FormatDruk together with the 490 flag.
      Rtf("p01", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p01", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // This marker cell uses Tahoma9 here, as in most seventeen-cell rows; p04, p05 and p08 are
      // the rows that use Tahoma8 for it.
      Rtf("p01", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // This is a three-section .NET custom numeric format: positive, then negative, then zero.
      // Digit groups are split by a literal \xA0, a non-breaking space, rather than the culture's
      // group separator. Grouping therefore looks the same on any machine, while the point still
      // becomes the culture's decimal separator.
      Rtf("p01", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The second amount cell repeats the first one's format and font. The two differ only in the
      // boolean flag.
      Rtf("p01", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      
      
      // P01 has the same cell styles and borders as p01. Only the first FormatRow argument
      // separates them: 1 for p01, 0 for P01.
      Rtf("P01", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("P01", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("P01", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // This single literal is the same string as p01's concatenated form. A C# \x escape reads up
      // to four hex digits, and '#' is not one, so "\xA0###" stays one non-breaking space followed
      // by ###. A hex character written straight after \xA0 would be read into the escape.
      Rtf("P01", "{######\xA0###\xA0##0.00;-######\xA0###\xA0##0.00; }", 
            Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Worked values for this format: 1234567.5 prints as 1 234 567.50 with non-breaking spaces.
      // -1234567.5 uses the second section with its own minus sign, giving -1 234 567.50. Exactly
      // zero selects the third section, a single space, so zero amounts print blank.
      Rtf("P01", "{######\xA0###\xA0##0.00;-######\xA0###\xA0##0.00; }", 
            Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p02 starts the bold-font rows. It uses Tahoma9Bold on the 1X and on the first ####
      // (centred), and Tahoma8Bold on the second 3X and on both amount cells. Where p01 sets the
      // flag true on the second ### and on 14X, p02 sets it false.
      Rtf("p02", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // A01 prints p02 as a new account's opening line: konto_druk (t1[11]) first, "P" fifteenth,
      // and opening Wn and Ma (t1[3], t1[4]) in the two amount cells. A02 also names p02 in its
      // LineMove(-1, "p02") call.
      Rtf("p02", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      // p02's amount cells use Tahoma8Bold, where p01 and the e rows use plain Tahoma9.
      Rtf("p02", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, 
            KnownColor.Black, KnownColor.White);
      Rtf("p02", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      

      // p03 differs from p02 only in the font of the second 3X cell, Tahoma9Bold instead of
      // Tahoma8Bold. Its spacing and bottom border further down also differ from p02's.
      Rtf("p03", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // A01 prints p03 up to three times per month. "M" carries the month turnover t1[5], t1[6].
      // "N" carries the cumulative t1[7], t1[8]. "*" carries the balance t1[9], t1[10] and prints
      // only when either balance side is nonzero.
      Rtf("p03", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);

      Rtf("p03", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // These are the same bold amount cells as p02's, so the M, N and balance figures print bold
      // like the opening line.
      Rtf("p03", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p03", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);

      // p04 and p05 have identical cell styles. Both use Tahoma8 throughout with the first ####
      // centred. The flag is false on the last 3X and true only on the 1X before the amounts.
      Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // A92 prints p04 last on a page, with kon_rap first and the running totals wn_k, ma_k after
      // the page totals have been added to them.
      Rtf("p04", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p04", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);


      Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // p05 carries A91's first line on a page (beg_rap with wn_k, ma_k) and A92's "razem strona"
      // line (wn_b, ma_b). Any change here shows at both the top and the bottom of each page.
      Rtf("p05", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p05", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);


      // p08 follows p04's pattern with three exceptions: the first #### is right-aligned, the
      // third cell (3X) uses Arial8, and the flag is true on the last 3X. It is the only p row
      // that uses an Arial font.
      Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // A01 prints p08 before each month's postings, with "*** " + rm_kal + " ***" as the third
      // value, which falls in the Arial8 3X cell below.
      Rtf("p08", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p08", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      
      // p10 matches p01 cell for cell, including the Tahoma9 amount cells. Its FormatRow and
      // bottom-border arguments differ from p01's.
      Rtf("p10", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // p10's FormatRow is all zeros like P01's. Its top border matches p01's, but its
      // BottomBorder ends 0, 0 where p01 and P01 end 0, 15.
      Rtf("p10", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p10", "{######\xA0###\xA0##0.00;-######\xA0###\xA0##0.00; }", 
            Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p10", "{######\xA0###\xA0##0.00;-######\xA0###\xA0##0.00; }", 
            Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p11 starts from p01 but sets the flag false on the second ###, the last 3X and the 1X
      // before the amounts. 14X keeps the flag true.
      Rtf("p11", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      // p11 passes the same FormatRow (1, 0, 0, 0, 0) and the same top and bottom borders as p01,
      // so it differs from p01 only in the three flags noted above.
      Rtf("p11", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "1X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black,
            KnownColor.Black, KnownColor.White);
      Rtf("p11", "{######\xA0###\xA0##0.00;-######\xA0###\xA0##0.00; }", 
            Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, 
            KnownColor.White);
      Rtf("p11", "{######\xA0###\xA0##0.00;-######\xA0###\xA0##0.00; }", 
            Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


      // p12 and p13 repeat p02 and p03 cell for cell in Maroon instead of Black. Their FormatRow
      // and border arguments below also repeat those of p02 and p03. A change to either Black row
      // has a Maroon twin that needs the same change.
      Rtf("p12", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      // A02 prints p12 on the first row of a sub-account block, with "P" and the opening amounts
      // t[5], t[6]. It then prints e12 with t[2] first and t[3] sixth.
      Rtf("p12", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "3X", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);

      Rtf("p12", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      Rtf("p12", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);

      Rtf("p13", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      // A02 prints p13 as "M" with t[7], t[8], as "N" with t[9], t[10], and after the last row as
      // "*" with t[11], t[12]. When mca and mcb differ, the third value is "***" + t[4] + "***".
      // In p13 that cell is Tahoma8, not the Arial8 p08 uses.
      Rtf("p13", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon,
            KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, 
            KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      Rtf("p13", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, 
            KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      
      // The e rows keep seventeen cells but replace the sixth cell, 3X, with a 57-wide cell and
      // the eleventh, 14X, with 16X. e00 and E00 are identical to each other.
      Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      // Cells 12 to 17 of e00 are exactly those of p00, including the two 14X text cells. Apart
      // from the widths, the cells before them differ from p00 in flags only.
      Rtf("e00", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "57X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "16X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);

      Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "57X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "16X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);


      // e02 and E02 have identical cell styles and identical borders. Only their FormatRow
      // arguments differ: 0, 0, 0, 2, 2 for e02 against all zeros for E02.
      Rtf("e02", "1X", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      // A01 prints e02 straight after a new account's p02 line, with the account name t1[1] as the
      // sixth value, which falls in the bold 57Y cell. A91 repeats e02 under the headings with
      // konto_str first and nazwa_str sixth, so the bold cells are the two that carry text.
      Rtf("e02", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      // 57Y is written as is here and in E02, e12 and E12, where e00 and E00 use 57X.
      Rtf("e02", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      // This 16X passes false in e02 and its three twins but true in e00 and E00. The 3X two cells
      // later differs in the same way.
      Rtf("e02", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("e02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      // e02's amount cells are plain Tahoma9, not the Tahoma8Bold of p02, so an account's name
      // line and its opening line use different amount fonts.
      Rtf("e02", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, false, 
            KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e02", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, true, 
            KnownColor.Black, KnownColor.Black, KnownColor.White);
      
      Rtf("E02", "1X", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black,
             KnownColor.Black, KnownColor.White);
      Rtf("E02", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, false, 
            KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("E02", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, true, 
            KnownColor.Black, KnownColor.Black, KnownColor.White);

      
      // e12 and E12 repeat e02 and E02 in Maroon, including their FormatRow and border arguments.
      Rtf("e12", "1X", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      // A02 prints e12 after p12, with the sub-account number t[2] in the first, bold cell and its
      // name t[3] in the bold 57Y cell.
      Rtf("e12", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, false, 
            KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      Rtf("e12", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, true, 
            KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      
      Rtf("E12", "1X", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Maroon,
             KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, false, 
            KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      Rtf("E12", "{######" + "\xA0" + "###" + "\xA0" + "##0.00;-######" + "\xA0" +
            "###" + "\xA0" + "##0.00; }", Fonts.Tahoma9, Alignment.Right, true, 
            KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
      

      // m01 has only two cells, 15X and 68X, in Arial10 and Navy. Apart from its Rtf calls, only
      // SeparatorBeforeFirstColumn names it.
      Rtf("m01", "15X", Fonts.Arial10, Alignment.Center, false, KnownColor.Navy,
              KnownColor.Navy, KnownColor.White);
      Rtf("m01", "68X", Fonts.Arial10, Alignment.Center, false, KnownColor.Navy,
              KnownColor.Navy, KnownColor.White);

      // Margins, orientation and scale take only literal values, so the page set-up does not
      // depend on any parameter the user picks in A99.
      MarginesInit(1, 5, 5, 2);
      Orientacja(false);
      Skala(1, 95);

      // Only x04 and m01 get a SeparatorBeforeFirstColumn call, and both pass false.
      SeparatorBeforeFirstColumn("x04", false);
      // x01 is the only x row with a top border. x01 and x04 pass the same bottom-border
      // arguments, and the range 0 to 3 spans their three cells.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x01 is the only row whose FormatRow holds 4s, as its first and fourth arguments, and its
      // TopBorder also ends in 4.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // x02 and x03 pass identical FormatRow arguments, zeros apart from the 5 every x row has
      // third, and they get no border calls.
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x04 shares x01's last FormatRow argument, 2, and takes 1 as its first.
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      
      SeparatorBeforeFirstColumn("m01", false);
      
      // Every p and e row gets CourierNew12 and Black here. That includes p12, p13, e12 and E12,
      // whose cells were given Maroon in their Rtf calls. p02, p05 and p12 share 2, 0, 0, 2, 2,
      // and p03, p04 and p13 share 1, 0, 0, 0, 1.
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // p21 also passes 2, 0, 0, 2, 2, like p02, p05 and p12. p22 differs from them only in its
      // first argument, 1.
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // p01 and p11 pass the same arguments, 1 followed by four zeros.
      FormatRow("p01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      // P01, p08, p10, E02 and E12 pass all zeros.
      FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
      // p04 and p05 have identical cells, so A92's running-total line and page-total line differ
      // only through these FormatRow calls and their borders.
      FormatRow("p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p08", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p10", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p11", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p12", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p13", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
      // e02 and e12 share 0, 0, 0, 2, 2, which matches p02's last four arguments but not its
      // first.
      FormatRow("e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("e12", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("E12", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);

      // Every p and e border spans 0 to 17, the seventeen cells defined above, except the bottom
      // borders of p03 and p13. Rows with a 2 in the fifth TopBorder argument also pass 2 in the
      // matching BottomBorder position.
      TopBorder("p21", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("p21", 0, 17, 1, 2, 0, KnownColor.Black);
      TopBorder("p22", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("p22", 0, 17, 1, 2, 0, KnownColor.Black);

      // Every p and e top border passes 0, 17 and 1, then either 0 or 2; no other fifth value
      // occurs in these rows.
      TopBorder("p01", 0, 17, 1, 0, KnownColor.Black);
      // p01, P01 and p11 are the only rows whose BottomBorder passes 15 as its sixth argument.
      // Every other BottomBorder call in Init passes 0.
      BottomBorder("p01", 0, 17, 1, 0, 15, KnownColor.Black);
      TopBorder("P01", 0, 17, 1, 0, KnownColor.Black);
      BottomBorder("P01", 0, 17, 1, 0, 15, KnownColor.Black);

      TopBorder("p02", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("p02", 0, 17, 1, 2, 0, KnownColor.Black);
      TopBorder("p03", 0, 17, 1, 0, KnownColor.Black);
      // p03 and p13 start their bottom border at 14 where every other row starts at 0. Apart from
      // that start value they pass the same arguments as p04's bottom border.
      BottomBorder("p03", 14, 17, 1, 1, 0, KnownColor.Black);
      TopBorder("p04", 0, 17, 1, 0, KnownColor.Black);
      // The rows whose FormatRow ends in 1, namely p03, p04 and p13, are exactly the rows whose
      // BottomBorder passes 1 as its fifth argument.
      BottomBorder("p04", 0, 17, 1, 1, 0, KnownColor.Black);
      TopBorder("p05", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("p05", 0, 17, 1, 2, 0, KnownColor.Black);
      
      // p08 and p10 pass identical top and bottom borders, both ending in 0.
      TopBorder("p08", 0, 17, 1, 0, KnownColor.Black);
      BottomBorder("p08", 0, 17, 1, 0, 0, KnownColor.Black);
      TopBorder("p10", 0, 17, 1, 0, KnownColor.Black);
      BottomBorder("p10", 0, 17, 1, 0, 0, KnownColor.Black);
      TopBorder("p11", 0, 17, 1, 0, KnownColor.Black);
      BottomBorder("p11", 0, 17, 1, 0, 15, KnownColor.Black);
      TopBorder("p12", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("p12", 0, 17, 1, 2, 0, KnownColor.Black);
      TopBorder("p13", 0, 17, 1, 0, KnownColor.Black);
      BottomBorder("p13", 14, 17, 1, 1, 0, KnownColor.Black);

      // All nine rows whose top border ends in 2 (p21, p22, p02, p05, p12, e02, E02, e12, E12)
      // pass exactly the same pair: TopBorder 0, 17, 1, 2 and BottomBorder 0, 17, 1, 2, 0.
      TopBorder("e02", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("e02", 0, 17, 1, 2, 0, KnownColor.Black);
      // E02 takes the same top and bottom borders as e02, as E12 does with e12 below.
      TopBorder("E02", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("E02", 0, 17, 1, 2, 0, KnownColor.Black);

      TopBorder("e12", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("e12", 0, 17, 1, 2, 0, KnownColor.Black);
      TopBorder("E12", 0, 17, 1, 2, KnownColor.Black);
      BottomBorder("E12", 0, 17, 1, 2, 0, KnownColor.Black);
    }
  }

}
