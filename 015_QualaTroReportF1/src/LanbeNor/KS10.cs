/*
 * Builds a report that prints a numbered table of codes and names taken from a two-column query,
 * framed by a heading block and a closing line. A00 drives the run: it resets the shared row
 * counter and the start and end texts, sets and opens the query in A90, prints the heading once
 * through A91, and registers the numbers 91 and 92 with Header and Footer. It then clears the
 * start text and sorts the query into t. A01 prints one row from t and advances the counter. Init
 * defines the row styles and table borders that every DruP call refers to by id.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;
using System.Dynamic;


namespace QualaTro.Report.F1.LanbeNor
{
  [RaportMetaData(Remarks = "", Title = "Wykaz oddziałów", Description = "Drukuje kody i nazwy oddziałów", Param1Description = "Początek wydruku", ParameterCount = 1, Param1Nullable = false, Param1Size = 3, Priority = 0, Identifier = "KS10", TestNumber = 22)]
  public class KS10 : ReportBase
  {

    public void A90()
    {
      // The two selected columns are printed in this order by A01 as t[0] and t[1], under the p01
      // headings "Kod" and "Nazwa"; ":select" is kept as written in the command text.
      s1 = @"
            select
            	xxx.kod_oddz,
            	xxx.nazwa
            		from :select
            ";
      SqlSetCommand(s1);
      SqlOpenQuery(param1: null);
    }


    public void A91()
    {
      // These fields are assigned before RunAlgor, so any read of them during that call sees these
      // values.
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Wykaz oddziałów";
      raport_selekcja = true;
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      RunAlgor("NAGLOWEK0");
      // Prints whatever pocz_rap holds at call time: "Początek raportu" during the direct call
      // from A00, and an empty string for any later call, because A00 clears it afterwards.
      DruP("p07", pocz_rap);
      LineMove(1, 2);
      // The three values fill the three columns that Init gives p01, and p02 adds a second heading
      // line in the same columns.
      DruP("p01", "Lp.", "Kod", "Nazwa");
      DruP("p02", " ", "oddziału", "oddziału");
    }


    public void A92()
    {
      // Prints kon_rap as it stands when called: a single space until the end of A00, then "Koniec
      // raportu".
      DruP("p08", kon_rap);
    }


    public void A00()
    {
      // p1 is the running row number used by A01; starting at 1 means the first printed row is
      // numbered 1.
      p1 = 1;
      pocz_rap = "Początek raportu";
      kon_rap = " ";
      raport = "KS10";

      // The query must be set and opened here, before SqlSorti reads it further down.
      A90();

      // selekcja is true only while A91 runs from here, and is false again for anything that
      // follows.
      selekcja = true;
      A91();
      selekcja = false;
      // The numbers 91 and 92 are the same as the suffixes of A91 and A92.
      Header(raport, 91);
      Footer(raport, 92);
      // Cleared after the first heading so the start text is printed only once.
      pocz_rap = "";
      // Both tables come from Tabl(0) and are passed to SqlSorti, which fills t.
      TOrder = Tabl(0);
      TKumul = Tabl(0);
      SqlSorti("t", TOrder, TKumul);

      kon_rap = "Koniec raportu";
    }


    public void A01()
    {
      // Each call prints the current number and the two columns of t, then advances the counter,
      // so three calls print rows numbered 1, 2 and 3.
      DruP("p03", p1, t[0], t[1]);
      p1 = p1 + 1;
    }


    public override void Init()
    {
      // Each style id gets three Rtf calls, one per column. x00 to x04 all use widths 37, 5 and 43
      // in CourierNew10 with DarkSlateGray. Only the alignment changes between them, and the
      // boolean, which is true for x00 to x03 and false for x04.
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p00 to p04 use widths 4, 8 and 38 in Arial9 black, which gives the three columns that A91
      // and A01 fill; only p00's first column has false.
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "38X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "38X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "38X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "38X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "38X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p07 and p08 are defined identically with widths 10, 1 and 18, and each is printed from a
      // single value: pocz_rap for p07 and kon_rap for p08.
      Rtf("p07", "10X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p07", "18X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "10X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
      Rtf("p08", "18X", Fonts.Arial9, Alignment.None, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

      // ------------- Specyfikacje formatu bloków tabelarycznych
      SeparatorBeforeFirstColumn("x04", false);

      // --- Tabela x01
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // The top and bottom borders of x01 use the same 0 to 3 range as those of x04.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // --- Tabela x02
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

      // --- Tabela x03
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

      // --- Tabela x04
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // --- Tabela p00
      SeparatorBeforeFirstColumn("p00", false);
      SeparatorBeforeFirstColumn("p07", false);
      SeparatorBeforeFirstColumn("p08", false);

      // --- Tabela p01
      FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
      // p01 to p04 get the same border calls; they differ only in FormatRow's first argument,
      // which is 2 for p01 and 1 for the others.
      TopBorder("p01", 0, 3, 0, 3, KnownColor.Black);
      BottomBorder("p01", 0, 3, 0, 3, 0, KnownColor.Black);

      // --- Tabela p02
      FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p02", 0, 3, 0, 3, KnownColor.Black);
      BottomBorder("p02", 0, 3, 0, 3, 0, KnownColor.Black);

      // --- Tabela p03
      FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p03", 0, 3, 0, 3, KnownColor.Black);
      BottomBorder("p03", 0, 3, 0, 3, 0, KnownColor.Black);

      // --- Tabela p04
      FormatRow("p04", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("p04", 0, 3, 0, 3, KnownColor.Black);
      BottomBorder("p04", 0, 3, 0, 3, 0, KnownColor.Black);
    }


  }

}
