/*
 * Builds a four-section sales report from kraty.v_stat_finans. A90 reads company data and stores
 * four SQL texts, A91 sets report properties and prints the header rows, A00 runs the four queries
 * in turn, and A01 prints one detail row from t1. Every query sums sprz_wart into the same three
 * geographic columns plus a total. The sections differ only in grouping (month or quarter) and in
 * whether rows are filtered by sprz_rodz. A00 changes na2 and mc_kwart, which A91 reads when it
 * prints headers, and Init registers the row styles that the DruP calls name.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyStatfin
  {
  public class KRATSTATFIN3 : ReportBase
    {
     #region KRATSTATFIN3
    public void A90()
      {
      // Company details come from one view, and the result read for query slot 0 is kept in TFirma
      // as an object array.
      SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
      SqlOpenQuery( 0);
      TFirma   = ((object[])(ReadSelect( 0)));

      // Monthly totals. Each CASE adds sprz_wart only when sprz_geo matches its code and 0.0
      // otherwise, so one pass yields sprz_0 (P), sprz_1 (U) and sprz_2 (I). sprz_r sums every
      // row, including any sprz_geo outside those three codes, so it can exceed
      // sprz_0+sprz_1+sprz_2. Example: rows P 100, U 50 and X 10 in one month give 100, 50, 0 and
      // 160.
      s1=
            @"
            select rok,mc,
                   sum(case when sprz_geo='P' then sprz_wart else 0.0 end) as sprz_0,
                   sum(case when sprz_geo='U' then sprz_wart else 0.0 end) as sprz_1,
                   sum(case when sprz_geo='I' then sprz_wart else 0.0 end) as sprz_2,
                   sum(sprz_wart) as sprz_r
            from kraty.v_stat_finans
            group by rok,mc
            order by rok,mc
                  ";

      // Quarterly version of s1: months 1–3 map to 1, 4–6 to 2, 7–9 to 3 and 10–12 to 4, so mc 8
      // gives kwart 3. The same CASE is repeated in GROUP BY and ORDER BY and must stay identical
      // in all three places. An mc outside 1–12 yields a NULL kwart and forms its own group.
      s2=
            @"
            select rok,
                   case when mc>=1 and mc<=3 then 1
                        when mc>=4 and mc<=6 then 2
                        when mc>=7 and mc<=9 then 3
                        when mc>=10 and mc<=12 then 4
                   end as kwart,
                   sum(case when sprz_geo='P' then sprz_wart else 0.0 end) as sprz_0,
                   sum(case when sprz_geo='U' then sprz_wart else 0.0 end) as sprz_1,
                   sum(case when sprz_geo='I' then sprz_wart else 0.0 end) as sprz_2,
                   sum(sprz_wart) as sprz_r
            from kraty.v_stat_finans
            group by rok,case when mc>=1 and mc<=3 then 1
                              when mc>=4 and mc<=6 then 2
                              when mc>=7 and mc<=9 then 3
                              when mc>=10 and mc<=12 then 4
                         end
            order by rok,case when mc>=1 and mc<=3 then 1
                              when mc>=4 and mc<=6 then 2
                              when mc>=7 and mc<=9 then 3
                              when mc>=10 and mc<=12 then 4
                         end
                  ";

      // Same as s1 but filtered with the PostgreSQL regex operator ~. The pattern is unanchored,
      // so any sprz_rodz containing W or Z anywhere qualifies, not only values equal to W or Z.
      s3=
            @"
            select rok,mc,
                   sum(case when sprz_geo='P' then sprz_wart else 0.0 end) as sprz_0,
                   sum(case when sprz_geo='U' then sprz_wart else 0.0 end) as sprz_1,
                   sum(case when sprz_geo='I' then sprz_wart else 0.0 end) as sprz_2,
                   sum(sprz_wart) as sprz_r
            from kraty.v_stat_finans
            where sprz_rodz~'W|Z'
            group by rok,mc
            order by rok,mc
                  ";

      // Combines the quarterly grouping of s2 with the sprz_rodz filter of s3. All four strings
      // select the same six columns in the same order, which lines up with the six positions of t1
      // that A01 prints.
      s4=
            @"
            select rok,
                   case when mc>=1 and mc<=3 then 1
                        when mc>=4 and mc<=6 then 2
                        when mc>=7 and mc<=9 then 3
                        when mc>=10 and mc<=12 then 4
                   end as kwart,
                   sum(case when sprz_geo='P' then sprz_wart else 0.0 end) as sprz_0,
                   sum(case when sprz_geo='U' then sprz_wart else 0.0 end) as sprz_1,
                   sum(case when sprz_geo='I' then sprz_wart else 0.0 end) as sprz_2,
                   sum(sprz_wart) as sprz_r
            from kraty.v_stat_finans
            where sprz_rodz~'W|Z'
            group by rok,case when mc>=1 and mc<=3 then 1
                              when mc>=4 and mc<=6 then 2
                              when mc>=7 and mc<=9 then 3
                              when mc>=10 and mc<=12 then 4
                         end
            order by rok,case when mc>=1 and mc<=3 then 1
                              when mc>=4 and mc<=6 then 2
                              when mc>=7 and mc<=9 then 3
                              when mc>=10 and mc<=12 then 4
                         end
                  ";
      }

    /// <summary>
    /// Sets report-wide properties and prints the header block; the subtitle is built by MiesiacRok
    /// from mcKal and rokKal.
    /// </summary>
    public void A91()
      {
      raport_strona      = true;
      raport_move        = true;
      raport_nazwa       = "Statystyka finansowa";
      raport_selekcja    = true;
      raport_nazwa_rm1   = MiesiacRok(mcKal, rokKal);
      raport_nazwa_rm2   = "";

      // NAGLOWEK0 runs before any of the rows printed here.
      RunAlgor("NAGLOWEK0", 0);
      // na2 goes in the third column, so the current section caption appears in the header.
      DruP("p10", " ",Q, Q, na2, Q, Q);
      DruP("p10", " ",Q, Q, Q, Q, Q);
      // mc_kwart labels the second column as m-c or kwart., and the last four labels line up with
      // sprz_0, sprz_1, sprz_2 and sprz_r.
      DruP("p21", "rok", mc_kwart, "Kraj", "UE", "Export", "Razem");
      }

    /// <summary>
    /// Drives the report. The monthly caption is set before Header, so the first header reads it.
    /// Then each loop pass picks one query, opens it and hands it to SqlSorti.
    /// </summary>
    public void A00()
      {
      na2=   "Sprzedaż miesięczna ";
      mc_kwart= "m-c" ;
      selekcja=false;
      // s1–s4 are assigned only in A90, so A90 must have run before the loop below uses them.
      RunAlgor(raportShort, 90);
      Header(raportShort, 91);
      // TOrder and TKumul are each built from a single 0 argument, and the same pair is passed to
      // every SqlSorti call in the loop.
      TOrder       = (Tabl(     +0     ));
      TKumul       = (Tabl(     +0     ));



      k=0;
      // Four passes: 0 is monthly for all rows, 1 is quarterly for all rows, 2 is monthly filtered
      // and 3 is quarterly filtered. Passes 1–3 change na2 and mc_kwart before NowaStrona, and
      // these are the two values A91 reads for its header rows.
      for (int i=0; i<4; i++)
        {
        if (i==0)
          {
          na2=   "Sprzedaż miesięczna ";
          mc_kwart= "m-c" ;
          SqlSetCommand(s1);
          }
        else if (i==1)
          {
          na2=   "Sprzedaż kwartalna ";
          mc_kwart= "kwart." ;
          NowaStrona();
          SqlSetCommand(s2);
          }
        else if (i==2)
          {
          na2=   "Sprzedaż miesięczna krat ";
          mc_kwart= "m-c" ;
          NowaStrona();
          SqlSetCommand(s3);
          }
        else if (i==3)
          {
          na2=   "Sprzedaż kwartalna krat ";
          mc_kwart= "kwart." ;
          NowaStrona();
          SqlSetCommand(s4);
          }

        // Whichever command the branch above set is the one opened here. An i outside 0–3 cannot
        // occur, because the loop bound is 4.
        SqlOpenQuery(     +0     );
        // t2 is rebuilt with six zeros on every pass, the same count as the columns each query
        // selects.
        t2        = (Tabl(     +0     ,     +0     ,     +0     ,     +0     ,     +0     ,     +0     ));
        // The target name "t1" is the field that A01 prints from.
        SqlSorti("t1", TOrder, TKumul,      1     );

        // Two blank p10 lines close each section.
        DruP("p10", " ",Q, Q, Q, Q, Q);
        DruP("p10", " ",Q, Q, Q, Q, Q);
        }
      }

    public void A01()
      {
      // Prints one p01 row from positions 0–5 of t1. These line up with rok, mc or kwart, sprz_0,
      // sprz_1, sprz_2 and sprz_r as the queries select them.
      DruP("p01",t1[0], t1[1], t1[2], t1[3], t1[4], t1[5]);
       }

    /// <summary>
    /// Assigns inherited settings for one input: varName sli, fieldName indek and parName kkk,
    /// maxLength 100, numLength 10 and dotLength 0. The colours are given as semicolon-separated
    /// triples.
    /// </summary>
    public void A99()
      {
      choiceList      = Q;
      dropDownStyle   = 0;
      maskEdit        = Q;
      widocznosc      = 3;
      varName         = "sli";
      fieldName       = "indek";
      parName         = "kkk";
      maxLength       = 100;
      numLength       = 10;
      dotLength       = 0;
      foreColor       = "0;0;0";
      backColor1      = "230;232;222";
      backColor2      = "237;235;224";
      gradientStyle   = 0;
      oper            = Q;
      equal           = Q;
      lessThen        = Q;
      greaterThen     = Q;
      }


     #endregion KRATSTATFIN3
    #region FormatReport
    /// <summary>
    /// Registers row styles. Repeated Rtf calls for one style name describe its columns in order,
    /// so call order fixes column order. p21, p00, p01, p02 and p10 each get six entries, matching
    /// the six values every DruP call passes.
    /// </summary>
    public override void Init()
      {
      // format wyrazeń Init
      Rtf("x00" ,"37X",  Fonts.CourierNew10,    Alignment.Center,      true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00" ,"5X",   Fonts.CourierNew10,    Alignment.Center,      true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00" ,"43X",  Fonts.CourierNew10,    Alignment.Center,      true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01" ,"37X",  Fonts.CourierNew10,    Alignment.Left,        true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01" ,"5X",   Fonts.CourierNew10,    Alignment.Left,        true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01" ,"43X",  Fonts.CourierNew10,    Alignment.Left,        true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02" ,"37X",  Fonts.CourierNew10,    Alignment.Right,       true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02" ,"5X",   Fonts.CourierNew10,    Alignment.Left,        true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02" ,"43X",  Fonts.CourierNew10,    Alignment.Center,      true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03" ,"37X",  Fonts.CourierNew10,    Alignment.Right,       true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03" ,"5X",   Fonts.CourierNew10,    Alignment.Left,        true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03" ,"43X",  Fonts.CourierNew10,    Alignment.Right,       true, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04" ,"37X",  Fonts.CourierNew10,    Alignment.Right,       false, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04" ,"5X",   Fonts.CourierNew10,    Alignment.Center,      false, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04" ,"43X",  Fonts.CourierNew10,    Alignment.Center,      false, KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray, KnownColor.White);

      // format wyrazeń P21
      Rtf("p21" ,"6X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p21" ,"5X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      // The four value headers use Arial9Bold, while the year and period labels use plain Arial9.
      Rtf("p21" ,"13X",  Fonts.Arial9Bold,      Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p21" ,"13X",  Fonts.Arial9Bold,      Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p21" ,"13X",  Fonts.Arial9Bold,      Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p21" ,"13X",  Fonts.Arial9Bold,      Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p00" ,"6X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p00" ,"5X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p00" ,"13X",  Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p00" ,"13X",  Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p00" ,"13X",  Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p00" ,"13X",  Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p01" ,"6X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p01" ,"5X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      // In the positive;negative;zero pattern, the zero section is a single space, so a zero sum
      // prints blank instead of 0.00. A month with no U sales therefore shows an empty UE cell.
      Rtf("p01" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9,          Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p01" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9,          Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p01" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9,          Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p01" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9,          Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p02" ,"6X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p02" ,"5X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p02" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9Bold,      Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p02" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9Bold,      Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p02" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9Bold,      Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p02" ,"{####### ### ##0.00;-####### ### ##0.00; }",        Fonts.Arial9Bold,      Alignment.Right,       true, KnownColor.Black,          KnownColor.Black, KnownColor.White);

      // format wyrazeń Detail
      Rtf("p10" ,"6X",   Fonts.Arial9,          Alignment.Left,        true, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      // Only the first p10 column passes true for this flag. The caption columns use Arial12Bold,
      // so na2 stands out from the data rows.
      Rtf("p10" ,"5X",   Fonts.Arial9,          Alignment.Left,        false, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p10" ,"13X",  Fonts.Arial12Bold,     Alignment.Left,        false, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p10" ,"13X",  Fonts.Arial12Bold,     Alignment.Left,        false, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p10" ,"13X",  Fonts.Arial12Bold,     Alignment.Left,        false, KnownColor.Black,          KnownColor.Black, KnownColor.White);
      Rtf("p10" ,"13X",  Fonts.Arial9,          Alignment.Left,        false, KnownColor.Black,          KnownColor.Black, KnownColor.White);


      // format kolumn       - ReportColFormat
      Rozmiar(  0,  0);
      // Rozmiar and Skala apply to the whole report, not to one style.
      Skala  (100,100);

      // format wierszy        - ReportRowFormat
      SeparatorBeforeFirstColumn("x04" ,false);
      // The x row styles share CourierNew10 in DarkSlateGray, and x01 and x04 also get bottom
      // borders.
      FormatRow("x01", 4, 0, 5, 4, 2,                       Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder ("x01",0,3,1,4,KnownColor.DarkSlateGray);
      BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0,                       Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0,                       Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2,                       Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

      // format wierszy narrow
      SeparatorBeforeFirstColumn("p10" ,false);
      // p21, p01 and p02 each receive a TopBorder and a BottomBorder in black, so header and data
      // rows are drawn with lines above and below.
      FormatRow("p21", 4, 0, 0, 1, 1,                       Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p01", 1, 0, 0, 2, 2,                       Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 2, 2,                       Fonts.CourierNew12, KnownColor.Black);
      TopBorder ("p21",0,6,1,1,KnownColor.Black);
      BottomBorder("p21",0,6,1,1,0,KnownColor.Black);
      TopBorder ("p01",0,6,1,2,KnownColor.Black);
      BottomBorder("p01",0,6,1,2,0,KnownColor.Black);
      TopBorder ("p02",0,6,1,2,KnownColor.Black);
      BottomBorder("p02",0,6,1,2,0,KnownColor.Black);
      }
    #endregion FormatReport
    }
  }
