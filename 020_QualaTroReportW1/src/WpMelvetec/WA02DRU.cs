/*
 * Builds a four-column listing report whose rows come from a three-column query ordered by type.
 * A00 resets the row counter and runs steps 90 and 91 of this same report. Step 90 sets and opens
 * the query, and step 91 prints the heading and a column-label row. A00 then registers the header
 * and footer steps and starts sorted output over "t". A01 prints one numbered data row per call.
 * Init declares the column styles for each row key and then sets row borders and fonts.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.W1.WpMelvetec
{
  public class WA02DRU : ReportBase
  {
    public void A90()
    {
      // The select list is typ, nazwa, opera, in the same order as the Symbol, Nazwa and Operacja
      // labels in A91 and the t[0], t[1], t[2] cells in A01.
      s1 = @"
            		SELECT 	xxx.typ,
            				xxx.nazwa,
            				xxx.opera
            		FROM :select
            		ORDER BY xxx.typ
            	";
      SqlSetCommand(s1);
      SqlOpenQuery(0, null);
    }

    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Deklaracja dokumentów";
      raport_selekcja = true;
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      // NAGLOWEK0 step 0 runs before the label row is printed, so that row comes after whatever
      // that step outputs.
      RunAlgor("NAGLOWEK0", 0);

      // Row p21 gets four values, which match the four column styles declared for p21 in Init.
      DruP("p21", "Lp.", "Symbol", "Nazwa", "Operacja");
    }

    public void A00()
    {
      // p1 is the row number printed by A01, and resetting it here makes each run start at 1.
      p1 = 1;
      raport = "WA02DRU";
      RunAlgor(raport, 90);
      // selekcja is true only while step 91 runs and is set back to false right after it.
      selekcja = true;
      RunAlgor(raport, 91);
      selekcja = false;
      // The header uses step 91, the same step that prints the labels, and the footer uses step
      // 92.
      Header(raport, 91);
      Footer(raport, 92);
      // Both tables come from Tabl(0) and are passed with "t" to SqlSorti.
      TOrder = Tabl(0);
      TKumul = Tabl(0);
      SqlSorti("t", TOrder, TKumul);
    }

    public void A01()
    {
      // The counter is printed before it is incremented, so three calls print 1, 2 and 3 and leave
      // p1 at 4.
      DruP("p01", p1, t[0], t[1], t[2]);
      p1 = p1 + 1;
    }

    public void A99()
    {
      x = 1;
    }

    override public void Init()
    {
      // Each Rtf call adds the next column style to its row key, in call order. The x rows get
      // three columns of widths 37, 5 and 43, and the p rows get four columns of widths 4, 7, 41
      // and 11.
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MIDDLE, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MIDDLE, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MIDDLE, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MIDDLE, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MIDDLE, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MIDDLE, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("p21", "4X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "7X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "41X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "4X", Fonts.CourierNew9, Alignment.MIDDLE, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "7X", Fonts.CourierNew9, Alignment.MIDDLE, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "41X", Fonts.CourierNew9, Alignment.MIDDLE, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "11X", Fonts.CourierNew9, Alignment.MIDDLE, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p01 uses the same widths as p21 so the data cells line up under the labels, with the
      // number column right-aligned.
      Rtf("p01", "4X", Fonts.CourierNew9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "41X", Fonts.CourierNew9, Alignment.MIDDLE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "11X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      SeparatorBeforeFirstColumn("x04", false);
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      SeparatorBeforeFirstColumn("p00", false);
      // Rows p01 and p21 get identical FormatRow, TopBorder and BottomBorder arguments, so the
      // label row and the data rows share one frame.
      FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p01", 0, 4, 0, 3, KnownColor.Black);
      BottomBorder("p01", 0, 4, 1, 3, 0, KnownColor.Black);

      FormatRow("p21", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p21", 0, 4, 0, 3, KnownColor.Black);
      BottomBorder("p21", 0, 4, 1, 3, 0, KnownColor.Black);
    }
  }
}
