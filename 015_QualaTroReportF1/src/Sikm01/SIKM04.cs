/*
 * Builds a detailed report of materials issued to production projects, listing one row per issue
 * and a value subtotal per project plus a grand total. A90 reads firm data and then runs the main
 * query, optionally narrowed by a user condition, while A91 sets the report title and prints the
 * column header. A00 zeroes the counters and passes the result to SqlSorti. A01 prints a row and
 * adds its value to the project and overall sums, A02 prints and resets the project subtotal, and
 * A03 prints the overall total. Init defines the column layouts and borders of the row styles that
 * DruP uses.
 */
using System.Drawing;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Sikm01
{
  /// <summary>
  /// Declares no fields of its own: lp, w, w1, proj and the row array t are inherited from
  /// ReportBase, so their values carry over from one hook call to the next.
  /// </summary>
  public class SIKM04 : QualaTro.Algor.ReportBase
  {

    /// <summary>
    /// Runs two queries one after the other on the same query slot 0, so the firm data must be read
    /// before the second command replaces the first.
    /// </summary>
    public void A90()
    {
      // Reads the firm's header data into TFirma with ReadSelect before slot 0 is reused for the
      // material query below.
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ",0);
      SqlOpenQuery(0);
      TFirma = ReadSelect(0);

      // Each row is one material movement with a project and a positive quantity, because the
      // WHERE drops rows whose ilosc is null or not above zero. The value is round(ilosc*cena0,2),
      // so 3 units at 2.50 give 7.50, and a null price gives a price and value of 0 through
      // coalesce. The name gets " - " plus indek_eto only when indek_eto is not null, because
      // concatenating with null yields null and coalesce turns that into an empty suffix. ORDER BY
      // 1,2,3 sorts by project, document type and date, which keeps each project's rows together
      // for the subtotals.
      s1 = @"
            	 select
            		produkcja.projekt_numer(m.id_projekt::bigint) as projekt,
            		typdo,m.data,osoba_odb,magazyn as magazyn,s.indek as indeks,
            		s.nazwa||coalesce(' - '||s.indek_eto,'') as nazwa,jmiar as jm,
            		coalesce(ilosc,0) as ilosc,
            		coalesce(cena0,0) as cena,
            		coalesce(round(ilosc*cena0,2),0) as wartosc
            	 from produkcja.materialy  m
            	 left join mg_slin s on s.id=m.id_mg_slin
            	 left join mg_jmiar mj on mj.id=m.id_mg_jmiar
            	 left join mg_magazyny mag on mag.id=m.id_mg_magazyny
            	 left join produkcja.projekt p on p.id=m.id_projekt
            	 left join produkcja.projekt_rejestr rej on rej.id=p.id_projekt_rejestr
            	 left join mg_dowody velsavik on velsavik.id=m.id_mg_dowody
            	 WHERE m.id_projekt is not null and m.ilosc>0
              	 ORDER BY 1,2,3;
            	";
      // An empty WarSelekt leaves the fixed filters as the only condition.
      if(WarSelekt != "")
      {
        // The user condition goes in front of the fixed filters and is joined to them with AND.
        // For example, WarSelekt "magazyn='01'" produces " WHERE magazyn='01' AND m.id_projekt is
        // not null and m.ilosc>0". The search text is the uppercase "WHERE", which appears in the
        // query only once.
        s1 = Replace(s1,"WHERE"," WHERE " + WarSelekt + " AND ");
      }
      // This replaces the firm query on slot 0 with the material query, which may now include the
      // user condition.
      SqlSetCommand(s1, 0);
      SqlOpenQuery(0);
    }

    /// <summary>
    /// Sets the page and report options before the header is printed, and the title set here is
    /// what NAGLOWEK1 is run after.
    /// </summary>
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Zestawienie szczegółowe wydań na projekt";
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      raport_selekcja = true;
      RunAlgor("NAGLOWEK1",0);
      selekcja = true;
      // Prints the eleven header captions in style p01. They match, in order, the eleven columns
      // defined for p01 in Init and the eleven SELECT columns printed by A01.
      DruP( new string[]{"p01","Projekt","Dok.","Data","Odbierający","Mg.","Indeks","Nazwa","J.m.","Ilość","Cena","Wartość" } );
    }

    /// <summary>
    /// Zeroes the row counter and both sums so that a rerun of the report does not carry totals
    /// over from an earlier run.
    /// </summary>
    public void A00()
    {
      lp = 0;
      w = 0;
      w1 = 0;
      selekcja = true;
      RunAlgor(raportShort,90);
      Header(raportShort,91);
      // TOrder and TKumul are built here and passed to SqlSorti together with the row name "t".
      TOrder = Tabl(0);
      TKumul = Tabl(14, 0);
      SqlSorti("t",TOrder,TKumul);
    }

    /// <summary>
    /// Handles one detail row. t[0] to t[10] follow the SELECT list: projekt, typdo, data,
    /// osoba_odb, magazyn, indeks, nazwa, jm, ilosc, cena, wartosc.
    /// </summary>
    public void A01()
    {
      lp+=1;
      DruP( "p02",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10]);
      // Only the value column t[10] is summed: w for the current project and w1 for the whole
      // report.
      w+=t[10];
      w1+=t[10];
      // Keeps the project of the last printed row so that A02 can label its subtotal after the
      // group has ended.
      proj=t[0];
    }

    /// <summary>
    /// Prints the project subtotal in style p03, with the name in the first column and w in the
    /// last, and every other column blank. For example, rows worth 7.50 and 2.50 print 10.00, while
    /// w1 keeps those 10.00 and goes on adding.
    /// </summary>
    public void A02()
    {
      DruP( "p03",proj,"","","","","","","","","",w);
      // Moves one line using the layout of the header style p01 after the subtotal row.
      LineMove(1,"p01");
      // w is reset only here, so a project's subtotal includes every row added since the previous
      // reset.
      w=0;
    }

    /// <summary>
    /// Prints the overall sum w1, labelled "Razem", in the last column of a p03 row. w1 is zeroed
    /// only in A00, so it covers every detail row of the run.
    /// </summary>
    public void A03()
    {
      DruP( "p03","Razem","","","","","","","","","",w1);
    }

    /// <summary>
    /// Defines one selection parameter through WARS: a MonthCalendar control bound to the name
    /// "data", labelled "Zakres", with the operator "=" and today's date as its default. The
    /// colours are given as "R;G;B" strings, and the two background colours are combined according
    /// to gradientStyle 0.
    /// </summary>
    public void A99()
    {
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "kon";
      fieldName = "magazyn";
      parName = "kkk";
      maxLength = 100;
      numLength = 10;
      dotLength = 0;
      foreColor = "0;0;0";
      backColor1 = "230;232;222";
      backColor2 = "237;235;224";
      gradientStyle = 0;
      oper = "";
      equal = "";
      lessThen = "";
      greaterThen = "";
      dat = Now();
      // The default value is today's date in yyyy-MM-dd text form, for example a run on the first
      // of March gives "YYYY-03-01" with the current year.
      dd = Format(dat, "yyyy-MM-dd");
      // The control, field and parameter names are passed here as the literal "data", while the
      // magazyn, kon and kkk values assigned above are not part of this call.
      WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","data","data",widocznosc,"Zakres",foreColor,backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
    }


    /// <summary>
    /// Defines the columns of each row style in order with Rtf, then the page settings, row spacing
    /// and borders. Styles x00 to x04 have three columns each, and styles p00 to p03 have eleven,
    /// one for each value passed to DruP.
    /// </summary>
    public override void Init()
    {
      Rtf("x00","37X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x00","5X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x00","43X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x01","37X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x01","5X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x01","43X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x02","37X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x02","5X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x02","43X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x03","37X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x03","5X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x03","43X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x04","37X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)64,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x04","5X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      Rtf("x04","43X",Fonts.CourierNew10,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
      // In p00, p01 and p02 every column uses the regular Arial8 font, and only p03 switches some
      // columns to bold.
      Rtf("p00","13X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","4X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","10X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","19X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","14X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","39X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","4X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","7X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","11X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","13X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","13X",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","10X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","19X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","14X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","40X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","7X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","11X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","13X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      // The detail style p02 uses its own date pattern for the third column (data) and its own
      // numeric patterns for the last three (ilosc, cena, wartosc).
      Rtf("p02","13X",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","Ayyyy-MM-dd",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","19Z",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","14X",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","38Z",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      // The quantity pattern has no decimal places. Its three sections, separated by semicolons,
      // give the positive, negative and zero forms, and the zero form is a blank.
      Rtf("p02","{######## ### ##;-######## ### ##; }",Fonts.Arial8,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      // Price and value show two decimals, with at least one digit before the point, and a zero
      // prints as a blank.
      Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      // In the subtotal style p03 the first column and the label columns use bold, so the project
      // name and "Razem" stand out. All three numeric columns also use the numeric pattern,
      // although A02 and A03 fill only the last one.
      Rtf("p03","13X",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","3X",Fonts.Arial8,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","10X",Fonts.Arial8,(QualaTro.Algor.Alignment)32,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","19X",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","3X",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","14X",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","40Y",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)16,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","3X",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)16,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,(QualaTro.Algor.Alignment)64,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);    

      Orientacja(true);
      Skala(100,100);
      SeparatorBeforeFirstColumn("x04",false);
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
      TopBorder("x01",0,3,1,4,System.Drawing.KnownColor.DarkSlateGray);
      BottomBorder("x01",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
      FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
      FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
      BottomBorder("x04",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
      // The three table styles p01, p02 and p03 get the same spacing settings, so the header,
      // detail and total rows line up.
      FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      // The header style p01 gets different border arguments from p02 and p03, while the detail
      // and total rows share the same top and bottom borders.
      TopBorder("p01",0,11,2,3,System.Drawing.KnownColor.Black);
      BottomBorder("p01",0,11,2,3,0,System.Drawing.KnownColor.Black);
      TopBorder("p02",0,11,0,3,System.Drawing.KnownColor.Black);
      BottomBorder("p02",0,11,0,3,0,System.Drawing.KnownColor.Black);
      TopBorder("p03",0,11,0,3,System.Drawing.KnownColor.Black);
      BottomBorder("p03",0,11,0,3,0,System.Drawing.KnownColor.Black);
    }
  }
}
