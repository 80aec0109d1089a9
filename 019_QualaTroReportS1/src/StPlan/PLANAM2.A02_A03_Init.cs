/*
 * Builds one part of a tabular report: Init declares the column layout for the row keys x00 to x04
 * and p00 to p05, then sets page sizing, row formatting and borders, while A02 and A03 print
 * grouped data sets through the p04 and p05 rows. Both print routines follow the same order:
 * FormatDruk on p04 and p05, then for each set a fresh tp from Tabl, a DTVDru call and a DTVRemove
 * call. A02 handles GRUPA and GRUPARAZEM, and A03 handles GRUPAALL and GRUPAALLRAZEM. Every p row
 * that Init declares gets seven Rtf column entries.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.S1.StPlan
{
  public partial class PLANAM2 : ReportBase
  {
    /// <summary>
    /// Prints the GRUPA set on p04 rows and the GRUPARAZEM set on p05 rows, then drops both sets,
    /// so a second call has nothing left to print under those names.
    /// </summary>
    public void A02()
    {
      // Only A02 resets lp; A03 leaves it as it is.
      lp = 0;
      // Passes the negation of analit, so the p04 and p05 setup depends on that flag here, whereas
      // A03 always passes true.
      FormatDruk("p04", !analit);
      FormatDruk("p05", !analit);
      // DTVDru receives the string "tp", not the value, so the tp field is set right before each
      // print; it is reassigned with the same Tabl arguments before the second print too.
      tp = Tabl(1, -1, -1, -1, 2, 3, 4);
      // This test uses analiza, a different flag from analit above; when analiza is true GRUPA is
      // not printed but is still removed below.
      if (!analiza)
        DTVDru("GRUPA", "p04", "tp");
      tp = Tabl(1, -1, -1, -1, 2, 3, 4);
      DTVDru("GRUPARAZEM", "p05", "tp");

      // Runs after both sets are printed, whereas A03 calls LineMove before printing.
      LineMove(2, "p04");
      DTVRemove("GRUPA");
      DTVRemove("GRUPARAZEM");
    }

    /// <summary>
    /// Prints the GRUPAALL set on p04 and GRUPAALLRAZEM on p05 with FormatDruk fixed to true, so
    /// unlike A02 neither analit nor analiza affects it.
    /// </summary>
    public void A03()
    {
      FormatDruk("p04", true);
      FormatDruk("p05", true);
      // The p05 line is moved before the p04 line here, the reverse of the order the rows are
      // printed in.
      LineMove(1, "p05");
      LineMove(1, "p04");
      tp = Tabl(1, -1, -1, -1, 2, 3, 4);
      // Only GRUPAALL is sorted; GRUPAALLRAZEM is printed in the order it already has.
      DTVSort("GRUPAALL"); //sortowanie
      DTVDru("GRUPAALL", "p04", "tp");
      // GRUPAALL is removed before the second set is printed, not after both as in A02.
      DTVRemove("GRUPAALL");
      tp = Tabl(1, -1, -1, -1, 2, 3, 4);
      DTVDru("GRUPAALLRAZEM", "p05", "tp");
      DTVRemove("GRUPAALLRAZEM");

    }


    /// <summary>
    /// Calls Rtf once for each column, so each row key gets as many entries as it has Rtf calls.
    /// The x rows get three each in CourierNew10 and DarkSlateGray, and the p rows get seven each
    /// in Arial8. After the columns come the page settings, then FormatRow and the border calls.
    /// </summary>
    public override void Init()
    {
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x01 repeats the x00 specs with right alignment instead of centred.
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // In x02 only the first column uses RightNumeric; the next two use Right and Center.
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RightNumeric , true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RightNumeric, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "34X", Fonts.CourierNew10, Alignment.RightNumeric, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x row whose entries pass false in the boolean argument.
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RightNumeric, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 and p02 use the same seven spec strings; they differ only in the first column's
      // alignment, Right here and Left in p02.
      Rtf("p01", "22X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "28X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "22X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "28X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "23X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Read as a .NET custom numeric format, the three sections cover positive, negative and zero
      // values, and zero prints as a single space. This column allows up to two optional decimals,
      // while the formats below always show two.
      Rtf("p03", "{###### ### ##0.##;-###### ### ##0.##; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This entry uses the letter Z where the other spec strings use X.
      Rtf("p03", "25Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "23X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The second and third p04 columns pass false in the boolean argument, and so do the
      // matching p05 columns.
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "17X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "28X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p05 uses DarkBlue and a bold first column, setting the rows printed from the RAZEM sets
      // apart from the p04 rows above them. Its second column is the text spec 12X, not p04's
      // numeric format.
      Rtf("p05", "23X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf("p05", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf("p05", "17X", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf("p05", "28X", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RightNumeric, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
      Rozmiar(100, 0);
      MarginesInit(5, 5, 0, 0);
      Skala(100, 100);
      // Applies only to x04; no other row key gets this call.
      SeparatorBeforeFirstColumn("x04", false);
      // x01 and x04 are the only x rows with borders, and x02 and x03 get identical FormatRow
      // arguments. x00 and p00 get no FormatRow or border call at all.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // FormatRow passes CourierNew12 for the p rows, although their Rtf column entries use
      // Arial8.
      FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      // p03, p04 and p05 receive identical FormatRow and border arguments. p01 and p02 differ only
      // in the first FormatRow argument, 2 and 1.
      FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p01", 0, 7, 2, 3, KnownColor.Black);
      BottomBorder("p01", 0, 7, 2, 3, 0, KnownColor.Black);
      TopBorder("p02", 0, 7, 2, 3, KnownColor.Black);
      BottomBorder("p02", 0, 7, 2, 3, 0, KnownColor.Black);
      TopBorder("p03", 0, 7, 1, 2, KnownColor.Black);
      BottomBorder("p03", 0, 7, 1, 2, 0, KnownColor.Black);
      TopBorder("p04", 0, 7, 1, 2, KnownColor.Black);
      BottomBorder("p04", 0, 7, 1, 2, 0, KnownColor.Black);
      TopBorder("p05", 0, 7, 1, 2, KnownColor.Black);
      BottomBorder("p05", 0, 7, 1, 2, 0, KnownColor.Black);

    }

  }
}
