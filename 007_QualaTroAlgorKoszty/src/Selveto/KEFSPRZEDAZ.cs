/*
 * Builds a monthly report from rows of dane.kefirek_odchylenia for the chosen year and month, with
 * one line of five columns per row and a closing total. A99 defines the filters the user can set.
 * A00 starts a run, passing 90 and 91 to RunAlgor and Header, the same numbers as A90 (data query)
 * and A91 (page heading). A01 prints the values in t and adds three of them to the "SUMA"
 * accumulator, which A02 prints. Init defines the row styles that the DruP calls name, and the
 * selekcja flag is set by A00 and cleared by A91.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Algor.Koszty.Selveto {
public class KEFSPRZEDAZ : ReportBase {
/// <summary>
/// The shared fields are assigned first because each WARS call below reads them as arguments.
/// </summary>
public void A99() {
  choiceList="";
  dropDownStyle=0;
  maskEdit="";
  widocznosc=3;
  varName="sli";
  fieldName="indek";
  parName="kkk";
  maxLength=100;
  numLength=10;
  dotLength=0;
  foreColor="0;0;0";
  backColor1="230;232;222";
  backColor2="237;235;224";
  gradientStyle=0;
  oper="";
  equal="";
  lessThen="";
  greaterThen="";
  // Each WARS call registers one filter field: the column expression is passed three times,
  // followed by the label shown to the user ("Rejestr", "Opis", "Kefirek").
  WARS( "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"rejestr","rejestr","rejestr",1,"Rejestr",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen );
  WARS( "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"opis","opis","opis",1,"Opis",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen );
  // Filters on characters 2–3 of rejestr, so a rejestr of "K05A" gives "05". The full expression
  // is passed rather than the alias kef from A90, because SQL cannot use a select-list alias
  // inside WHERE, and A90 places the selection text there.
  WARS( "TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"substring(rejestr from 2 for 2)","substring(rejestr from 2 for 2)","substring(rejestr from 2 for 2)",1,"Kefirek",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen );
  ComboRokMc( true );                     // r. m.
 }
public void A90() {
  // The company details from iksys.v_firma are read into TFirma before query slot 0 is reused for
  // the report data. Opening the second query first would replace this result.
  SqlSetCommand( @"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
  SqlOpenQuery( 0 ,null);
  TFirma=(object[])ReadSelect(0);
  s1=@"
            	select *,substring(rejestr from 2 for 2) as kef
            		 from dane.kefirek_odchylenia
            		 WHERE rok=:r and mc=:m
            		 order by  rejestr,opis
            		";
  // Splices the user's selection into the only WHERE in s1, ahead of the year/month condition. For
  // example, WarSelekt "opis like 'A%'" gives "WHERE opis like 'A%' AND  rok=:r and mc=:m". When
  // WarSelekt is empty, only the year/month filter remains.
  if (WarSelekt != "") s1=Replace(s1,"WHERE","WHERE " + WarSelekt + " AND ");
  SqlSetCommand(s1);
  // Binds :r and :m by name to rokKala and mcKala. This must follow SqlSetCommand, which sets the
  // command text these parameters belong to.
  SqlAddParameter("r",rokKala);
  SqlAddParameter("m",mcKala);
  SqlOpenQuery( 0 ,null);
 }
/// <summary>
/// Page heading: the title and the month-year line are drawn at fixed positions, followed by the
/// shared NAGLOWEK0 heading, a line move and the column header row in style p01.
/// </summary>
public void A91() { raport_nazwa="Raport z rejestrów R.. T..";    // Nazwa raportu 
   raport_nazwa_rm1=MiesiacRok(mcKala,rokKala); // Nazwa raportu (2 linie) 
  Draw( "STR",raport_nazwa,"Verdana",11,1,0,0,0,87,16,0);       // NAZWA RAPORTU 
  Draw( "STR",raport_nazwa_rm1,"Verdana",10,1,0,0,0,90,23,0);   // Nazwa raportu (2 linie) 
  RunAlgor("NAGLOWEK0",0); LineMove( 1, 30 );
  // Prints the selection only on the first call after A00 sets selekcja. Clearing the flag keeps
  // later calls of A91 from printing it again.
  if ( selekcja ) { DruSel(); selekcja=false; }   // Draw selection
  // These five captions line up with the five column entries that Init defines for p01.
  DruP( "p01","Rejestr","Opis ","PW","RW","Saldo");
 }
/// <summary>
/// Resets p and ns and sets selekcja so the heading prints the selection once. It then runs the
/// query and registers the heading before sorting is set up.
/// </summary>
public void A00() {
  p=0;
  ns=false;
  selekcja=true;
  RunAlgor(raportShort,90);
  Header( raportShort,91);
  // TOrder and TKumul are both built with Tabl(0) and passed to SqlSorti along with the row name
  // "t", which A01 reads.
  TOrder=Tabl( 0 );
  TKumul=Tabl( 0 );
  SqlSorti("t",TOrder,TKumul); // kumulator do sortowania
}
/// <summary>
/// Prints t[2] through t[6] in style p03, which Init defines as two text columns and three numeric
/// ones. It also adds t[4], t[5] and t[6], the PW, RW and Saldo columns of the header, to the
/// "SUMA" total labelled "Razem".
/// </summary>
public void A01() {
DruP("p03", t[2],t[3],t[4],t[5],t[6] );
DTVAdd("SUMA","Razem", t[4],t[5],t[6] );
 }
/// <summary>
/// Prints the SUMA total in the bold p04 style. DTVDru names the array by the string "tm", so the
/// field name and that string must stay in step.
/// </summary>
public void A02() {
 tm=Tabl(-1,1,2,3,4);
  DTVDru("SUMA","p04","tm");
 }
/// <summary>
/// Rtf calls with the same style name define that style's columns in order. p01, p03 and p04 each
/// get five, matching the five values DruP passes for them, so adding or removing a value means
/// changing the Rtf entries too. FormatRow, TopBorder and BottomBorder then set the spacing, font
/// and borders for each style.
/// </summary>
public override void Init() {
 Rtf( "x00","44X",Fonts.CourierNew10,(Alignment)(16),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x00","5X",Fonts.CourierNew10,(Alignment)(16),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x00","36X",Fonts.CourierNew10,(Alignment)(16),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x01","44X",Fonts.CourierNew10,(Alignment)(32),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x01","5X",Fonts.CourierNew10,(Alignment)(32),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x01","36X",Fonts.CourierNew10,(Alignment)(32),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x02","44X",Fonts.CourierNew10,(Alignment)(64),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x02","5X",Fonts.CourierNew10,(Alignment)(32),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x02","36X",Fonts.CourierNew10,(Alignment)(16),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x03","44X",Fonts.CourierNew10,(Alignment)(64),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x03","5X",Fonts.CourierNew10,(Alignment)(32),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x03","36X",Fonts.CourierNew10,(Alignment)(64),true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x04","44X",Fonts.CourierNew10,(Alignment)(64),false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x04","5X",Fonts.CourierNew10,(Alignment)(16),false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "x04","36X",Fonts.CourierNew10,(Alignment)(16),false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ); 
 Rtf( "p00","8X",Fonts.Arial8,(Alignment)(64),true,KnownColor.Red,KnownColor.Red,KnownColor.White ); 
 Rtf( "p00","23X",Fonts.Arial8,(Alignment)(64),true,KnownColor.Red,KnownColor.Red,KnownColor.White ); 
 Rtf( "p00","13X",Fonts.Arial8,(Alignment)(64),true,KnownColor.Red,KnownColor.Red,KnownColor.White ); 
 Rtf( "p00","13X",Fonts.Arial8,(Alignment)(64),true,KnownColor.Red,KnownColor.Red,KnownColor.White ); 
 Rtf( "p00","13X",Fonts.Arial8,(Alignment)(64),true,KnownColor.Red,KnownColor.Red,KnownColor.White ); 
 Rtf( "p01","4X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p01","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p01","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p01","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p01","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p02","4X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p02","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p02","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p02","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p02","9X",Fonts.Arial8,(Alignment)(32),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p03","12X",Fonts.Arial8,(Alignment)(16),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p03","16X",Fonts.Arial8,(Alignment)(16),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 // The three numeric columns of p03 use the same pattern as p04, with a separate section for
 // negative values.
 Rtf( "p03","{#### ### ##0.00;-#### ### ##0.00;}",Fonts.Arial8,(Alignment)(64),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p03","{#### ### ##0.00;-#### ### ##0.00;}",Fonts.Arial8,(Alignment)(64),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p03","{#### ### ##0.00;-#### ### ##0.00;}",Fonts.Arial8,(Alignment)(64),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p04","11X",Fonts.Arial8Bold,(Alignment)(64),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p04","16X",Fonts.Arial8Bold,(Alignment)(16),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p04","{#### ### ##0.00;-#### ### ##0.00;}",Fonts.Arial8Bold,(Alignment)(64),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p04","{#### ### ##0.00;-#### ### ##0.00;}",Fonts.Arial8Bold,(Alignment)(64),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rtf( "p04","{#### ### ##0.00;-#### ### ##0.00;}",Fonts.Arial8Bold,(Alignment)(64),true,KnownColor.Black,KnownColor.Black,KnownColor.White ); 
 Rozmiar( 0,0 ); Skala( 1,100 ); SeparatorBeforeFirstColumn( "x04",false);
 FormatRow( "x01", 4, 0, 5, 4, 2, Fonts.CourierNew10,KnownColor.DarkSlateGray);                // parametry dla wiersza
TopBorder( "x01",0,3,1,4,KnownColor.DarkSlateGray );               // górny margines dla wiersza
BottomBorder( "x01",0,3,1,2,0,KnownColor.DarkSlateGray );               // dolny margines dla wiersza
FormatRow( "x02", 0, 0, 5, 0, 0, Fonts.CourierNew10,KnownColor.DarkSlateGray);                // parametry dla wiersza
FormatRow( "x03", 0, 0, 5, 0, 0, Fonts.CourierNew10,KnownColor.DarkSlateGray);                // parametry dla wiersza
FormatRow( "x04", 1, 0, 5, 0, 2, Fonts.CourierNew10,KnownColor.DarkSlateGray);                // parametry dla wiersza
BottomBorder( "x04",0,3,1,2,0,KnownColor.DarkSlateGray );               // dolny margines dla wiersza
 FormatRow( "p01", 4, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);                // parametry dla wiersza
 FormatRow( "p02", 1, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);                // parametry dla wiersza
 FormatRow( "p03", 4, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);                // parametry dla wiersza
 FormatRow( "p04", 4, 0, 0, 3, 3, Fonts.CourierNew12,KnownColor.Black);                // parametry dla wiersza
TopBorder( "p01",0,5,2,3,KnownColor.Black );               // górny margines dla wiersza
BottomBorder( "p01",0,5,2,3,0,KnownColor.Black );               // dolny margines dla wiersza
TopBorder( "p02",0,5,2,3,KnownColor.Black );               // górny margines dla wiersza
BottomBorder( "p02",0,5,2,3,0,KnownColor.Black );               // dolny margines dla wiersza
TopBorder( "p03",0,5,0,3,KnownColor.Black );               // górny margines dla wiersza
BottomBorder( "p03",0,5,0,3,0,KnownColor.Black );               // dolny margines dla wiersza
TopBorder( "p04",0,5,0,3,KnownColor.Black );               // górny margines dla wiersza
BottomBorder( "p04",0,5,0,3,0,KnownColor.Black );               // dolny margines dla wiersza
}
}
}
