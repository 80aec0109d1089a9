/*
 * Builds a printed list of employee and contractor bank accounts, one row per account, each with a
 * running number. A99 declares the user filters and A90 builds and opens the SQL query, splicing
 * the filter text held in WarSelekt into its WHERE clause. A91 sets the report title and prints
 * the two caption rows. A00 drives a run: it names the seven columns, resets the shared lp
 * counter, calls RunAlgor with 90 and 91, prints the header and sorts the query result "t". A01
 * numbers and prints each row, A02 prints the legend, and Init defines the style groups that DruP
 * and ColumnHide refer to by name.
 */
using System.Drawing;
using System.Drawing.Printing;
using QualaTro.Algor;
//Create Date: Piątek, 05, Maj , 2017 11:25:42
//Modyfikacja: Poniedziałek, 08, listopad, 2021 

namespace QualaTro.Report.H1.Hr01
{
  /// <summary>lista rachunków bankowych pracowników i zleceniobiorców</summary>
  public class RACHBANKPZ : ReportBase
  {
  ///<summary>A99</summary>
  public void A99()
  {
  //Lista filtrów: OBOWIĄZKOWE
  this.choiceList      = "";
  this.dropDownStyle   = 0; //Combo = 0 Edit = 1
  this.maskEdit        = "";
  // The first two filters below get this visibility value; the checkbox and the archive filter
  // pass a literal 1 instead.
  this.widocznosc      = 3;
  this.varName         = "kon";
  this.fieldName       = "kontr.nip";
  this.parName         = "nip";
  // Every WARS call below passes these three lengths unchanged: 10, 10 and 0 digits after the
  // point.
  this.maxLength       = 10;
  this.numLength       = 10;
  this.dotLength       = 0;
  this.foreColor       = "0;0;0";
  this.backColor1      = "230;232;222";
  this.backColor2      = "237;235;224";
  this.gradientStyle   = 0;
  // These four are empty defaults; the zlepr filter puts "P" in the equal position and the last
  // filter puts "Aktywni" there with an empty operator.
  this.oper            = "";
  this.equal           = "";
  this.lessThen        = "";
  this.greaterThen     = "";

  //lista filtrów zdefiniowanych
  this.WARS("ComboBox"    ,maxLength,numLength,dotLength,"select 'P' as v, 'P' as k union select 'Z' as v, 'Z' as k",this.dropDownStyle,maskEdit,"zlepr","zlepr","zlepr", widocznosc,"P - pracownik, Z - zleceniobiorca "                    ,foreColor,backColor1,backColor2,gradientStyle,this.oper,"P",lessThen,greaterThen); 
  // Free-text filter on the nazwisko column, with no default value.
  this.WARS("TextBox"     ,maxLength,numLength,dotLength,this.choiceList,this.dropDownStyle,maskEdit,"nazwisko","nazwisko","nazwisko", widocznosc,"Nazwisko"                      ,foreColor,backColor1,backColor2,gradientStyle,this.oper,equal,lessThen,greaterThen); 
  // Checkbox bound to the aktyw column, which the query also prints negated in its last column.
  this.WARS("CheckBox"    ,maxLength,numLength,dotLength,this.choiceList,this.dropDownStyle,maskEdit,"aktyw","aktyw","aktyw", 1,"Blokada rachunku"                 ,foreColor,backColor1,backColor2,gradientStyle,this.oper,equal,lessThen,greaterThen); 
  // The column expression reads prac for rows with zlepr 'P' and zlec for every other row, so one
  // filter covers employees and contractors; the list maps the value 'P' to the label Aktywni and
  // 'A' to Archiwum.
  this.WARS("ComboBox"    ,maxLength,numLength,dotLength,"select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k",this.dropDownStyle,maskEdit,"prac","case when zlepr='P' then prac else zlec end","prac", 1,"P Pracujący/A Archiwum"                    ,foreColor,backColor1,backColor2,gradientStyle,"","Aktywni",lessThen,greaterThen); 
  }

  /// <summary>A90</summary>
  public void A90()
  {
  // The six selected columns must stay in this order, because A01 prints them as t[0] to t[5]; for
  // example zlepr 'P' with nr_prac 123 gives the number "P 123". The prefix is left out when it is
  // 'PL' or null, since coalesce then falls back to an empty string. The LEFT JOIN keeps accounts
  // that have no matching ka_perso row, and those rows get null names.
  this.s1  =         @"
            		SELECT
            			zlepr||' '||case when zlepr='P' then nr_prac else nr_zlec end as numer,
            			nazwisko||' '||imie,
                        lp,
                        coalesce(case when prefix = 'PL' then null else prefix end||' ','')||bank1||' '||string_format(bank2,'xxxx xxxx')||' '||string_format(bank3,'xxxx xxxx xxxx xxxx'),
            			kwota_max,
            			not aktyw
            		FROM ks_rach_bank r
            		LEFT JOIN ka_perso p ON r.id_ka_perso=p.id
            	";
  // Limits the list to rows with zlepr 'P' or 'Z'; rows with any other value are never listed.
  this.s2  = @" WHERE zlepr in ('P','Z') ";
  this.s3  = @" ORDER BY nazwisko,imie ";
  // Puts the user's condition straight after WHERE, so a filter such as nazwisko='X' gives " WHERE
  // nazwisko='X' AND  zlepr in ('P','Z') ". When WarSelekt is empty, s2 stays as it is.
  if (WarSelekt!="") s2=Replace(s2,"WHERE","WHERE "+WarSelekt+" AND ");
  // The pieces join in the order select, where, order by, so s2 must keep its leading space.
  this.SqlSetCommand(s1+s2+s3);
  this.SqlOpenQuery(0,null);
  }

  /// <summary>A91</summary>
  public void A91()
  {
  this.raport_strona=true; //czy taki wydruk?
  this.raport_move=true;
  // Title used by the header; the two extra title lines below are left empty.
  this.raport_nazwa="Rachunki bankowe";
  this.raport_selekcja=true;
  this.raport_nazwa_rm1="";
  this.raport_nazwa_rm2="";
  // Runs before the two DruP calls, so the general header comes above the column captions.
  RunAlgor("NAGLOWEK0",0);
  // Seven cells, one for each of the seven p21 styles in Init, with widths 4, 8, 30, 5, 34, 6 and
  // 4.
  DruP("p21","Lp.","Nr prac."  ,"Nazwisko i imię"  ,"Lp   " ,"Rachunek" ,"Max kwota"  ,"A");
  // The second caption line adds the rest of two split captions: "Lp rach." and "Rachunek
  // bankowy".
  DruP("p22","   ","        " ,"               "   ,"rach." ,"bankowy " ,"         " ," "); 
  }

  /// <summary>A00</summary>
  public void A00()
  {
  // Seven columns, p00 to p06, in the same order as the seven cells that A01 prints into group
  // p01.
  ColumnHide("p00","Lp",true);
  ColumnHide("p01","Numer",true);
  ColumnHide("p02","Nazwisko i imię",true);
  ColumnHide("p03","Lp rachunku",true);
  ColumnHide("p04","Rachunek bankowy",true);
  ColumnHide("p05","Max kwota",true);
  ColumnHide("p06","Aktywny",true);
  // The counter is reset here, before any row is printed, so numbering starts at 1 on each run.
  lp=0;
  // 90 and 91 match A90 and A91; selekcja is true only around the second call and is reset right
  // after it.
  RunAlgor(raportShort,90);
  selekcja=true;
  RunAlgor(raportShort,91);
  selekcja=false;
  // Prints the header with the same number 91 that was passed to the second RunAlgor call.
  this.Header(raportShort,91);
  TOrder = Tabl(0); // określa grupy w raporcie
  TKumul = Tabl(0); // oznacza co kumulować
  // Sorts the result under the name "t", the same array that A01 reads row by row.
  this.SqlSorti("t",TOrder,TKumul); 
  }

  /// <summary>A01</summary>
  public void A01()
  {
  // Numbers rows in the order they are printed; for example, the third printed row gets 3.
  lp=lp+1;
  // Called before every data row, ahead of the DruP that prints it.
  LineMin(5,"l01"); 
  // lp goes into the 4-character Lp cell, t[0] the number, t[1] the name, t[2] the account number,
  // t[3] the formatted account, t[4] kwota_max in the numeric format and t[5] the negated aktyw in
  // the "L" cell.
  DruP("p01",lp,t[0],t[1],t[2],t[3],t[4],t[5]);
  }

  /// <summary>A02</summary>
  public void A02()
  {
  // Runs before the legend lines, all of which use the two-cell l01 style.
  this.LineMove(1,10);
  this.DruP("l01","LEGENDA:");
  this.DruP("l01","Lp. rach. -  kolejny numer rachunku bankowego");
  this.DruP("l01","SK1 - suma kontrolna rachunku");
  this.DruP("l01","Max kwota - maksymalna kwota jaka może być wypłacona na dany rachunek");
  // The text gives T and N for the last column, which is filled from "not aktyw" in the query.
  this.DruP("l01","A - T: rachunek aktywny, N: rachunek zablokowany");
  }

  /// <summary>Inicjalizacja stylów. Tylko to, powtarzają się akapit i tabela</summary>
  public override void Init()
  {
  //style nagłówków kolumn numerycznych (a,b,c,d)
  this.Rtf(Group:"x00", formatString:"37X", fontName: Fonts.CourierNew9, align: Alignment.Left  , bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  // Every x group has three cells of widths 37, 5 and 36; the groups differ only in alignment and
  // bold.
  this.Rtf(Group:"x00", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Left  , bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x00", formatString:"36X", fontName: Fonts.CourierNew9, align: Alignment.Left  , bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  //style nagłówków kolumn tekstowych (e,f,g,h)
  this.Rtf(Group:"x01", formatString:"37X", fontName: Fonts.CourierNew9, align: Alignment.Center, bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x01", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Center, bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x01", formatString:"36X", fontName: Fonts.CourierNew9, align: Alignment.Center, bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  //style kolumn numerycznych (a,b,d)
  this.Rtf(Group:"x02", formatString:"37X", fontName: Fonts.CourierNew9, align: Alignment.Right , bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x02", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Center, bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x02", formatString:"36X", fontName: Fonts.CourierNew9, align: Alignment.Left  , bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  //style kolumny opisowej (c)
  this.Rtf(Group:"x03", formatString:"37X", fontName: Fonts.CourierNew9, align: Alignment.Right , bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x03", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Center, bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x03", formatString:"36X", fontName: Fonts.CourierNew9, align: Alignment.Right , bold: true, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  //style kolumny numeryzcznej (b) i opisowych (e,f,g,h)
  this.Rtf(Group:"x04", formatString:"37X", fontName: Fonts.CourierNew9, align: Alignment.Right , bold:false, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  // x04 is the only x group that is not bold, and SeparatorBeforeFirstColumn below refers to it.
  this.Rtf(Group:"x04", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Left  , bold:false, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  this.Rtf(Group:"x04", formatString:"36X", fontName: Fonts.CourierNew9, align: Alignment.Left  , bold:false, foreColor: KnownColor.DarkSlateGray, borderColor: KnownColor.DarkSlateGray, backColor: KnownColor.White);
  // Seven p21 cells, matching the seven captions printed by A91.
  this.Rtf(Group:"p21", formatString: "4X", fontName: Fonts.CourierNew9, align: Alignment.Right  , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p21", formatString: "8X", fontName: Fonts.CourierNew9, align: Alignment.Right  , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p21", formatString:"30X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p21", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p21", formatString:"34X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p21", formatString: "6X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p21", formatString: "4X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);

  // p22 repeats p21 except that its third cell is 32 wide instead of 30.
  this.Rtf(Group:"p22", formatString: "4X", fontName: Fonts.CourierNew9, align: Alignment.Right  , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p22", formatString: "8X", fontName: Fonts.CourierNew9, align: Alignment.Right  , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p22", formatString:"32X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p22", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p22", formatString:"34X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p22", formatString: "6X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p22", formatString: "4X", fontName: Fonts.CourierNew9, align: Alignment.Center , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  //liter 
  this.Rtf(Group:"p00", formatString: "4X", fontName: Fonts.CourierNew9, align: Alignment.Right  , bold: true, foreColor: KnownColor.Red, borderColor: KnownColor.Red, backColor: KnownColor.White);
  // p00 has the same widths as p01 but uses red; its sixth cell has 11 characters and no
  // alignment.
  this.Rtf(Group:"p00", formatString: "8X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Red, borderColor: KnownColor.Red, backColor: KnownColor.White);
  this.Rtf(Group:"p00", formatString:"32X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Red, borderColor: KnownColor.Red, backColor: KnownColor.White);
  this.Rtf(Group:"p00", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Red, borderColor: KnownColor.Red, backColor: KnownColor.White);
  this.Rtf(Group:"p00", formatString:"34X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Red, borderColor: KnownColor.Red, backColor: KnownColor.White);
  this.Rtf(Group:"p00", formatString:"11X", fontName: Fonts.CourierNew9, align: Alignment.None   , bold: true, foreColor: KnownColor.Red, borderColor: KnownColor.Red, backColor: KnownColor.White);
  this.Rtf(Group:"p00", formatString:  "L", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Red, borderColor: KnownColor.Red, backColor: KnownColor.White);
  //dane 
  this.Rtf(Group:"p01", formatString: "4X", fontName: Fonts.CourierNew9, align: Alignment.Right  , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  // The first five widths, 4, 8, 32, 5 and 34, match the p22 caption widths, so data lines up
  // under the captions.
  this.Rtf(Group:"p01", formatString: "8X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p01", formatString:"32X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p01", formatString: "5X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"p01", formatString:"34X", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  // The format has three sections split by semicolons, for positive, negative and zero values; the
  // zero section is a single space.
  this.Rtf(Group:"p01", formatString:"{ ## ### ##0.00;-## ### ##0.00; ", fontName: Fonts.CourierNew9, align: Alignment.Right  , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  // "L" is the format of the last cell, which gets t[5] from A01.
  this.Rtf(Group:"p01", formatString:  "L", fontName: Fonts.CourierNew9, align: Alignment.Left   , bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  //etykiety i pozostałe informacje
  this.Rtf(Group:"l00", formatString:"12X", fontName: Fonts.Arial9, align: Alignment.Center, bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  // The l groups use Arial rather than the Courier fonts of the table groups, in two cells of 12
  // and 31.
  this.Rtf(Group:"l00", formatString:"31X", fontName: Fonts.Arial9, align: Alignment.Center, bold: true, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"l01", formatString:"12X", fontName: Fonts.Arial9, align: Alignment.Left  , bold:false, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  this.Rtf(Group:"l01", formatString:"31X", fontName: Fonts.Arial9, align: Alignment.Left  , bold:false, foreColor: KnownColor.Black, borderColor: KnownColor.Black, backColor: KnownColor.White);
  ///////////
  //tabelka
  ///////////
  this.SeparatorBeforeFirstColumn("x04",false);   //pierwsza komórka bez lewej krawędzi
  // Row layout, top border and bottom border for x01, the centred header style.
  this.FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
  this.TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
  this.BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
  this.FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
  this.FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
  // The existing comment says this row is the last one and has no right border.
  this.FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);  //ostatnia bez prawej granicy
  // Only x01 and x04 get a bottom border among the x groups; x02 and x03 have only FormatRow.
  this.BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
  //////////////
  //Eden Layout
  //////////////
  this.SeparatorBeforeFirstColumn("l01",false);   //pierwsza komórka bez lewej krawędzi
  // p01, p21 and p22 get the same TopBorder and BottomBorder arguments, so captions and data rows
  // share one grid; only the first FormatRow argument differs: 4, 2 and 1.
  this.FormatRow("p01",4,0,0,2,  2,Fonts.CourierNew12,KnownColor.Black);
  this.TopBorder("p01",0,7,0,2,KnownColor.Black);
  this.BottomBorder("p01",0,7,0,2,0,KnownColor.Black);
  this.FormatRow("p21",2,0,0,2,  2,Fonts.CourierNew12,KnownColor.Black);
  this.TopBorder("p21",0,7,0,2,KnownColor.Black);
  this.BottomBorder("p21",0,7,0,2,0,KnownColor.Black);
  this.FormatRow("p22",1,0,0,2,  2,Fonts.CourierNew12,KnownColor.Black);
  this.TopBorder("p22",0,7,0,2,KnownColor.Black);
  this.BottomBorder("p22",0,7,0,2,0,KnownColor.Black);
  // l01 gets a FormatRow but no border calls.
  this.FormatRow("l01",0,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
  }
  }
}
