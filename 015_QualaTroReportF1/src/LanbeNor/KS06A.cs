/*
 * Builds a three-column listing of dates and percentage values read by a query. A00 prepares a
 * run: it opens the query through A90, prints the heading from A91 once while selekcja is true,
 * hands 91 and 92 to Header and Footer, and sorts the result into t. A01 then prints one numbered
 * row from t and advances the shared counter p1, so A00 must run before A01. A91 and A92 print
 * whatever pocz_rap and kon_rap hold, and A00 changes both fields between its steps. Init declares
 * the row styles named by every DruP call.
 */
using System.Drawing;
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Report.F1.LanbeNor
{
  public class KS06A : ReportBase
  {
    /// <summary>
    /// Puts the query text into the shared s1 field and opens it. The date column is formatted in
    /// SQL as dd.mm.yyyy text, so t[0] in A01 already holds that string.
    /// </summary>
    public void A90()
    {
      s1 =

          @"
            select
            	to_char(xxx.data,'dd.mm.yyyy'::text)      as data,
            	xxx.procent				  as procent
            		from :select
            ";
      // The command is set before the query is opened.
      SqlSetCommand(s1);
      SqlOpenQuery();
    }
    /// <summary>
    /// Prints the heading. It runs NAGLOWEK0, prints a p07 line holding pocz_rap, moves a line, and
    /// then prints two header rows of three cells each.
    /// </summary>
    public void A91()
    {
      raport_strona         = true;
      raport_move           = true;
      raport_nazwa          = "Odsetki ustawowe";
      raport_selekcja       = true;
      raport_nazwa_rm1      = "";
      raport_nazwa_rm2      = "";
      RunAlgor("NAGLOWEK0");
      DruP("p07", pocz_rap);
      LineMove();
      // The column titles are split across p01 and p02, so each heading cell shows two stacked
      // words over the counter, date and percentage columns.
      DruP("p01", "Lp.", "Data", "Procent");
      DruP("p02", " ", "obowiązywania", "odsetek");
    }
    /// <summary>
    /// Prints kon_rap in the p08 style. Because of A00's ordering, this shows no text until A00's
    /// last step has run.
    /// </summary>
    public void A92()
    {
      DruP("p08", kon_rap);
    }
    /// <summary>
    /// The order of steps matters here. The query is opened first, the heading is printed and its
    /// start text cleared, and the end text is set last.
    /// </summary>
    public void A00()
    {
      // Row counter that A01 reads and increments. Starting at 1 numbers the rows 1, 2, 3 and so
      // on.
      p1                    = 1;
      pocz_rap              = "Początek raportu";
      kon_rap               = "";
      raport                = "KS06A";
      A90();
      // selekcja is true only around this direct call to A91, then reset, so it marks the heading
      // printed during setup.
      selekcja              = true;
      A91();
      selekcja              = false;
      // The numbers 91 and 92 match the suffixes of A91 and A92, which print the header and
      // footer.
      Header(raport,91);
      Footer(raport,92);
      // Cleared after the first heading, so any later run of A91 prints an empty p07 line.
      pocz_rap              = "";
      // Both tables come from Tabl(0) and go with the name "t" to SqlSorti; A01 reads t
      // afterwards.
      TOrder                = Tabl(0);
      TKumul                = Tabl(0);
      SqlSorti("t",TOrder,TKumul);
      // Set only after everything else in A00, so a footer shows the end text only from this point
      // on.
      kon_rap               = "Koniec raportu";
    }
    /// <summary>
    /// Prints one data row in the p03 style. The counter goes in the 3X column, and t[0] and t[1]
    /// go in the two 12X columns.
    /// </summary>
    public void A01()
    {
      DruP("p03", p1, t[0], t[1]);
      // Incremented after printing, so the first row shows 1. For example, after three rows p1 is
      // 4.
      p1                    = p1 + 1;
    }
    /// <summary>
    /// A02 and A99 only set p2 and x to 1; no other method in this class reads those fields.
    /// </summary>
    public void A02()
    {
      p2 = 1;
    }
    public void A99()
    {
      x = 1;
    }

    /// <summary>
    /// Rtf calls that share a style name give that style one entry per column, in call order. p01
    /// to p03 each get three entries, matching the three values their DruP calls pass.
    /// </summary>
    public override void Init()
    {
      //- B0: proste style c-nag, c-le, c-sr, c-ri, c-se, c-km, c-fo, c-se-le
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CH, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X",  Fonts.CourierNew10, Alignment.CH, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.CH, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CC, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X",  Fonts.CourierNew10, Alignment.CC, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.CC, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.CR, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X",  Fonts.CourierNew10, Alignment.CC, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.CH, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.CR, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X",  Fonts.CourierNew10, Alignment.CC, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.CR, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.CR, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X",  Fonts.CourierNew10, Alignment.CH, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.CH, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      //- B0: proste style p-nag, p-le, p-sr, p-ri, p-se, p-km, p-fo, p-se-le
      Rtf("p00", "3X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 to p02 use CC for every column. p03 changes the second and third columns to CH and CR,
      // so data rows are aligned differently from the heading rows.
      Rtf("p00", "12X", Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "12X", Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "12X", Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "12X", Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "12X", Fonts.Arial9,     Alignment.CH, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "12X", Fonts.Arial9,     Alignment.CR, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p07 and p08 share one layout: a 24X column followed by four 1X columns. They carry the
      // start and end text lines.
      Rtf("p07", "24X", Fonts.Arial9,     Alignment.CH, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "1X",  Fonts.Arial9,     Alignment.CC, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "1X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "1X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "1X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "24X", Fonts.Arial9,     Alignment.CH, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "1X",  Fonts.Arial9,     Alignment.CC, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "1X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "1X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "1X",  Fonts.Arial9,     Alignment.CC, true,  KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      //- B0: PROGRAM - jesli jest w rekordzie skala
      Skala(1, 97);
      //- B0: PROGRAM - jesli nie ma w rekordzie SeparatorBeforeFirstColumn
      SeparatorBeforeFirstColumn("x04", false);
      //- B0: PROGRAM - jesli nie ma w rekordzie style
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      //- B0: PROGRAM - jesli nie ma w rekordzie SeparatorBeforeFirstColumn
      SeparatorBeforeFirstColumn("p07", false);
      // The start and end lines turn off the separator before the first column, as x04 does above.
      SeparatorBeforeFirstColumn("p08", false);
      //- B0: PROGRAM - jesli nie ma w rekordzie style
      FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      // p01, p02 and p03 get identical border settings. Their FormatRow calls differ only in the
      // first argument, which is 2 for p01 and 1 for the others.
      TopBorder("p01", 0, 3, 0, 3, KnownColor.Black);
      BottomBorder("p01", 0, 3, 0, 3, 0, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p02", 0, 3, 0, 3, KnownColor.Black);
      BottomBorder("p02", 0, 3, 0, 3, 0, KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p03", 0, 3, 0, 3, KnownColor.Black);
      BottomBorder("p03", 0, 3, 0, 3, 0, KnownColor.Black);
    }
  }
}
