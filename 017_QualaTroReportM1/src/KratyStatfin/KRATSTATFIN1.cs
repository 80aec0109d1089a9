/*
 * Builds a sales statistics report: for each of ten sale-type filters and five geographic filters
 * it runs one monthly query over kraty.v_stat_finans and prints the result as a titled table. The
 * table has one summed value column per year from 2010 to 2015. A90 reads company data and
 * prepares the shared SELECT head (s1) and the GROUP BY tail (s2). A00 places a WHERE clause
 * between them for each of the 50 combinations, prints the block title and header, and calls
 * SqlSorti. A01 prints one result row and folds it into t2, which A02 prints as the closing
 * "Razem" row, while Init defines the row styles these calls name.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyStatfin
{
  /// <summary>
  /// The report steps share state through members inherited from ReportBase (s1 to s4, t1, t2, k,
  /// na1, na2 and the raport_ settings) rather than through parameters or return values.
  /// </summary>
  public class KRATSTATFIN1 : ReportBase
  {
    public void A90()
    {
      // Reads the company header row from iksys.v_firma into TFirma before the query text is
      // prepared.
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
      SqlOpenQuery();
      TFirma = ReadSelect();

      // Head of the statistics query: one row per month (mc), with six columns. Each column sums
      // sprz_wart only for rows of one year and adds 0.0 otherwise, so a month that has rows only
      // in other years still shows 0.0 for this year. The header A00 prints lists m-c and then
      // 2010 to 2015 in this same order, so reordering the sums here needs a matching header
      // change.
      s1 =
      @"
                    select mc,
                           sum(case when rok=2010 then sprz_wart else 0.0 end) as sprz_2010,
                           sum(case when rok=2011 then sprz_wart else 0.0 end) as sprz_2011,
                           sum(case when rok=2012 then sprz_wart else 0.0 end) as sprz_2012,
                           sum(case when rok=2013 then sprz_wart else 0.0 end) as sprz_2013,
                           sum(case when rok=2014 then sprz_wart else 0.0 end) as sprz_2014,
                           sum(case when rok=2015 then sprz_wart else 0.0 end) as sprz_2015
                    from kraty.v_stat_finans
                  ";
      // Tail for the query; s1 ends at the FROM with no WHERE, so A00 must always put its own "
      // where ..." between s1 and s2.
      s2 =
      @"
                    group by mc
                    order by mc
                  ";
    }

    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Statystyka finansowa";
      raport_selekcja = true;
      // The subtitle is the month and year built from the calendar values mcKal and rokKal, cast
      // to int.
      raport_nazwa_rm1 = MiesiacRok((int)mcKal, (int)rokKal);
      raport_nazwa_rm2 = "";
      // Runs the shared NAGLOWEK0 algorithm with 0 after the raport_ fields above are filled in.
      RunAlgor("NAGLOWEK0", 0);
    }

    public void A00()
    {
      // Clears the selection flag before the setup steps are run through RunAlgor with 90 and
      // Header with 91 for raportShort.
      selekcja = false;
      RunAlgor(raportShort, 90);
      Header(raportShort, 91);

      // Both zero tables are created once here and passed unchanged to every SqlSorti call in the
      // loops below.
      TOrder = Tabl(0);         // Zwraca tablicę wypełnioną wartościami 0
      TKumul = Tabl(0);         // Zwraca tablicę wypełnioną wartościami 0

      // k counts the blocks printed on the current page; it drives the page break at the end of
      // the inner loop.
      k = 0;

      // The outer loop picks the sale-type filter: na1 becomes the title fragment and s3 an " and
      // ..." condition on sprz_rodz. The ~ operator is a regular-expression match, so 'W|Z'
      // accepts any sprz_rodz containing W or Z, while = needs the exact value; i == 0 uses " and
      // true " so every sale type passes.
      for (int i = 0; i < 10; i++)
      {
        if (i == 0)
        {
          na1 = "";
          s3 = " and true ";
        }

        if (i == 1)
        {
          na1 = " krat ";
          s3 = " and sprz_rodz~'W|Z' ";
        }

        if (i == 2)
        {
          na1 = " krat wciskanych ";
          s3 = " and sprz_rodz='W' ";
        }

        if (i == 3)
        {
          na1 = " krat zgrzewanych ";
          s3 = " and sprz_rodz='Z' ";
        }

        if (i == 4)
        {
          na1 = " krat z magazynu ";
          // Combines the W|Z match of i == 1 with sprz_mag='M', so this block covers a subset of
          // the rows of the i == 1 block.
          s3 = " and sprz_rodz~'W|Z' and sprz_mag='M'  ";
        }

        if (i == 5)
        {
          na1 = " usług ";
          s3 = " and sprz_rodz='U' ";
        }

        if (i == 6)
        {
          na1 = " towarów ";
          s3 = " and sprz_rodz='T' ";
        }

        if (i == 7)
        {
          na1 = " materiałów ";
          // Unlike the exact tests for 'U' and 'T' above, this test and the one for S use ~, so
          // any sprz_rodz containing the letter matches.
          s3 = " and sprz_rodz~'M' ";
        }

        if (i == 8)
        {
          na1 = " środków trwałych ";
          s3 = " and sprz_rodz~'S' ";
        }

        if (i == 9)
        {
          na1 = " materiałów, towarów, usług ";
          // A single regular expression covering the M, T and U codes.
          s3 = " and sprz_rodz~'M|T|U' ";
        }

        // The inner loop picks the geographic filter on sprz_geo and always starts s4 with " where
        // ", so s3, which starts with " and ", can follow it directly. j == 4 matches U or I, the
        // union of the UE (j == 2) and Export (j == 3) blocks. Together the two loops run 10 × 5 =
        // 50 queries.
        for (int j = 0; j < 5; j++)
        {
          if (j == 0)
          {
            s4 = " where true " + s3;
            na2 = "Sprzedaż " + na1 + "  ";
          }

          if (j == 1)
          {
            s4 = " where sprz_geo='P' " + s3;
            na2 = "Sprzedaż " + na1 + " Kraj ";
          }

          if (j == 2)
          {
            s4 = " where sprz_geo='U' " + s3;
            na2 = "Sprzedaż " + na1 + " UE ";
          }

          if (j == 3)
          {
            s4 = " where sprz_geo='I' " + s3;
            na2 = "Sprzedaż " + na1 + " Export ";
          }

          if (j == 4)
          {
            s4 = " where sprz_geo~'U|I' " + s3;
            na2 = "Sprzedaż " + na1 + " UE + Export ";
          }

          // Worked example for i = 2, j = 1: ss is s1, then " where sprz_geo='P'  and
          // sprz_rodz='W' ", then s2, and the block is titled "Sprzedaż  krat wciskanych  Kraj ".
          ss = s1 + s4 + s2;
          SqlSetCommand(ss);

          // After the query is opened, t2 is reset to seven zeros, one for mc and one for each
          // year, so the "Razem" totals never carry over from one block to the next.
          SqlOpenQuery();

          //======================================= czyszczenie kumulki

          t2 = Tabl(0, 0, 0, 0, 0, 0, 0);

          // Title line: na2 is the fourth value, which lands in a p10 cell that Init sets in
          // Arial12Bold; the empty p10 row after it adds spacing.
          DruP("p10", " ", "", "", na2, "", "", "");
          DruP("p10", " ", "", "", "", "", "", "");

          //================================================== nagłówek

          DruP("p21", "m-c", "2010", "2011", "2012", "2013", "2014", "2015");

          //======================================= sortowanie tablicy wynikowej

          SqlSorti("t1", TOrder, TKumul, 1);

          // Two empty p10 rows separate this block from the next.
          DruP("p10", " ", "", "", "", "", "", "");
          DruP("p10", " ", "", "", "", "", "", "");

          // Every third block triggers a new page: k goes 1, 2, 3, and at 3 it is reset to 0
          // before NowaStrona. The 50 blocks therefore fill 16 pages of three, with the last two
          // blocks on a final page.
          k = k + 1;

          // Stores the vertical position reached after each block in poz_y.
          poz_y = GetPosY();

          if (k > 2)
          {
            k = 0;
            NowaStrona();
          }
        }
      }
    }

    public void A01()
    {

      // Prints one data row in style p01: t1[0] goes in the 6X first cell and t1[1] to t1[6] in
      // the six numeric cells, whose format prints zero as a blank.
      DruP("p01"
        , t1[0]                       //wynik
        , t1[1]
        , t1[2]
        , t1[3]
        , t1[4]
        , t1[5]
        , t1[6]
       );

      // Folds the row into t2 and stores the result back in t2. A02 prints only t2[1] to t2[6], so
      // whatever ends up in t2[0] is never shown.
      t2 = TablSum(t2, t1);

    }

    public void A02()
    {
      // Total row in style p02, which has p01's layout in Arial9Bold; the label "Razem" takes the
      // place of the month cell.
      DruP("p02"
        , "Razem"                     //wynik
        , t2[1]
        , t2[2]
        , t2[3]
        , t2[4]
        , t2[5]
        , t2[6]
       );
    }

    public void A99()
    {

      // Sets the input-field settings: variable sli, field indek, parameter kkk, maxLength 100,
      // numLength 10 and dotLength 0. choiceList and maskEdit are left empty.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      //---------
      varName = "sli";
      fieldName = "indek";
      parName = "kkk";
      maxLength = 100;
      numLength = 10;
      dotLength = 0;
      // Colours are written as three semicolon-separated components; two background colours are
      // given, with gradientStyle 0.
      foreColor = "0;0;0";
      backColor1 = "230;232;222";
      backColor2 = "237;235;224";
      gradientStyle = 0;
      // The comparison settings oper, equal, lessThen and greaterThen are all left empty.
      oper = "";
      equal = "";
      lessThen = "";
      greaterThen = "";
    }

    //=========================================================
    //===========          zakładanie stylów               ====
    //=========================================================

    public override void Init()
    {
      //--------------------------------------------------------------------------------

      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // Styles x00 to x04 each get three cells, 37X, 5X and 43X wide, in CourierNew10 and
      // DarkSlateGray. They differ only in per-cell alignment and in the boolean argument, which
      // is true for x00 to x03 and false for x04.
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      //--------------------------------------------------------------------------------

      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      //--------------------------------------------------------------------------------
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      //--------------------------------------------------------------------------------
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      //--------------------------------------------------------------------------------
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      //--------------------------------------------------------------------------------

      Rtf("p21", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      //----------------------------------------------------------------------
      Rtf("p21", "13X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p21 is the header row: a 6X Arial9 month cell followed by six 13X Arial9Bold cells,
      // matching the seven values A00 prints with it.
      Rtf("p21", "13X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "13X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "13X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "13X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "13X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      //------------------------------------------------------------------------

      Rtf("p00", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p00 has the same seven-cell layout as p21, all in plain Arial9.
      Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      //------------------------------------------------------------------------

      Rtf("p01", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // The number format has three sections separated by semicolons: positive, negative with a
      // leading minus, and zero, which is a single space, so 0.0 amounts print blank. p01 thus has
      // seven cells, a month cell plus six amounts, matching the seven values A01 passes.
      Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      //------------------------------------------------------------------------

      Rtf("p02", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p02 repeats p01's cells in Arial9Bold for the total row.
      Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //------------------------------------------------------------------------

      Rtf("p10", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // Cells three to five of p10 use Arial12Bold, and A00 puts its title text in the fourth
      // cell. Every p10 cell passes false where p21, p01 and p02 pass true.
      Rtf("p10", "13X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p10", "13X", Fonts.Arial12Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p10", "13X", Fonts.Arial12Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p10", "13X", Fonts.Arial12Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p10", "13X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p10", "13X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      //------------------------------------------------------------------------

      Rozmiar(0, 0);                                            //szerokość, wysokość strony ( 0, 0) = <A4 pionowa>
      Skala(100, 100);                                          //pozioma, pionowa ( 100, 100 )uwględniając orientację poziomą bądź pionową

      // SeparatorBeforeFirstColumn is switched off for x04 here and for p10 below.
      SeparatorBeforeFirstColumn("x04", false);

      FormatRow("x01", 4 /*ramka poziom*/, 0 /*ramka pion*/, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      SeparatorBeforeFirstColumn("p10", false);

      //szerokość w %
      //styl ramki poziom       0:brak, 1:pojedyncza, 2:lewe połówkowa, 3:prawe połówkowa, 4:połówkowa, 5:pojedyncza z luką lewą,
      //             6:pojedyncza z luką prawą, 7:pojedyncza z luką lewą i prawą, 8: pojedyncza z wycięciem w dół,
      //             9:podwójna, 10:podwójna na znakiem wcięcia,
      //styl ramki pion         0:brak, 1:podwójna, 2:górna ćwiartkowa, 3:dolna ćwiartkowa, 4:ćwiartkowa,
      //styl tekstu am? 0: t ciągły, 1: t nieciągły, 2: t linia ciągła, 3: t linia nieciągła, 4: t linia nieciągła z zawijaniem
      //to samo rozmiar      Ilość wierszy 1, 2, 3, ?
      //to samo nazwa czcionki
      //kolor czcionki

      FormatRow("p21", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
      // p01 and p02 share one row format; p21 differs in the first argument (4 instead of 1) and
      // in the fourth and fifth (1 instead of 2).
      FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

      //to samo z row ale dla bielowana
      //row                     numer wiersza
      TopBorder("p21", 0, 7, 1, 1, KnownColor.Black);
      // p21, p01 and p02 each get top and bottom borders with the same 0, 7, 1 arguments; p21
      // passes 1 where p01 and p02 pass 2.
      BottomBorder("p21", 0, 7, 1, 1, 0, KnownColor.Black);
      TopBorder("p01", 0, 7, 1, 2, KnownColor.Black);
      BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 7, 1, 2, KnownColor.Black);
      BottomBorder("p02", 0, 7, 1, 2, 0, KnownColor.Black);
    }
  }
}
