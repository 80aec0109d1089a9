/*
 * Draws a framed header block on the report. When tr is true, it then adds a table header row,
 * with fewer columns when rodzaj is "1".
 */
using QualaTro.Algor;
using System.Linq.Expressions;

namespace QualaTro.Report.M1.TelnoLin
{
  public partial class PRR07OFERDRU : ReportBase
  {
    public void A91()
    {
      RunAlgor("NAGLOWEKKRA", 0);
      y = 27;
      yr = y;
      y = y + 3;
      Draw("STR", adresat, "Verdana", 9, 1, 0, 0, 0, 13, y, 0);
      x = 13 + xDraw;
      c1 = "\r";
      il = 1;
      dy = 0;
      if (!IsEmpty(KONTR[0]))
      {
        tt = SplitToTabl(KONTR[0], c1);
        foreach (var s1 in tt)
        {
          // Each piece of KONTR[0] is drawn 3 units below the previous one, starting at y. For
          // three pieces, they land at y, y+3 and y+6, and dy ends at 9.
          dy = il * 3;
          s1a = Replace(s1, "\n", "");
          Draw("STR", s1a, "Verdana", 9, 0, 0, 0, 0, x, y + dy - 3, 0);
          il = il + 1;
        }
      }
      Draw("STR", nr_zle, "Verdana", 9, 1, 0, 0, 0, 131, y, 0);
      Draw("STR", ZLECE[0], "Verdana", 11, 1, 0, 0, 0, 160, y-1, 0);
			// Moves the following rows down by the height of the multi-line block. dy stays 0 when
			// KONTR[0] is empty.
			y = y + dy;
      Draw("STR", KONTR[1], "Verdana", 9, 0, 0, 0, 0, x, y, 0);
      y = y + 4;
      y = y + 4;
      Draw("STR", dla, "Verdana", 9, 1, 0, 0, 0, 13, y, 0);
      Draw("STR", OSOBA[0], "Verdana", 9, 0, 0, 0, 0, 38, y, 0);
      Draw("STR", data, "Verdana", 9, 1, 0, 0, 0, 131, y, 0);
      Draw("STR", Format(ZLECE[2], "yyyy-MM-dd"), "Verdana", 9, 0, 0, 0, 0, 161, y, 0);
      // The frame starts at yr and grows with dy, so three lines give a height of 17+9=26.
      Draw("REC", 5, yr, 198, 17+dy, 0, 0, 0, 1);
      LineMove(1, y);
      if (tr == true)
      {
        if (rodzaj != "1")
        {
          DruP(new string[] { "p21", "Lp.", "Nazwa", "Jedn.", "Ilość", "Cena", "Wartość", "Nr KMK" });
        }
        else
        {
          DruP(new string[] { "d21", "Lp.", "Nazwa", "Jedn.", "Ilość" });
        }
      }
    }
  }
}
