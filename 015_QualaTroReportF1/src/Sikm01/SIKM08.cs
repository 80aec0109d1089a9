/*
 * Builds a stock-and-reservation report for a chosen date, grouped by warehouse. A99 declares the
 * input controls and sets dd to today's date. A00 resets the totals, passes 90 and 91 to RunAlgor
 * and Header (the same numbers as A90 and A91), and sorts the result set t. A90 runs the query
 * whose column order fixes the t indexes read in A01. A01 adds one row of t to the totals, A02
 * prints and resets a warehouse subtotal, A03 prints the grand total, and Init defines the row
 * styles x00–x04 and p00–p03 that DruP prints into.
 */
using QualaTro.Algor;
using System;
using System.Drawing;
using System.Linq;
namespace QualaTro.Report.F1.Sikm01
{
    public class SIKM08 : ReportBase
    {
     public void A90()
{
// Company details are read into TFirma first, because the main query below replaces the command
// text and reuses query slot 0.
SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma "
);
SqlOpenQuery(0);

TFirma=(object[])ReadSelect(0);
// Quantity sums movements up to :d whose opera matches the PostgreSQL regex '1' (added) or
// otherwise '2|9' (subtracted). Value sums round(signed quantity*cena0,2) per price level, minus
// cena1 of opera '9' rows. Average price is value/quantity rounded to 2 places, e.g. 10.00/4 gives
// 2.50; when that is 0 (zero stock or a tiny ratio) the highest rounded cena0 is used. The inner
// join keeps only items with such movements. Reservations sum opera '8' quantities and must match
// the same warehouse.
s1= @"
            select magazyn as magazyn,
            s.indek as indeks,s.nazwa||coalesce(' '||indek_eto,'') as nazwa,jmiar,
            case when
            			case when coalesce(kpr.stan,0)<>0 then  round(wartosc/coalesce(kpr.stan,0),2)  else 0 end=0
            			then coalesce(cena,0)
            		  else
            			case when coalesce(kpr.stan,0)<>0 then  round(wartosc/coalesce(kpr.stan,0),2)  else 0 end
            			end  as  srednia_cena,
            coalesce(kpr.stan,0) as na_stanie,
            coalesce(rez.stan_rez,0) as rezerwacje,
            coalesce(wartosc,0),
            coalesce(mag.nazwa,'')
            from mg_slin s
            left join mg_jmiar  	jm on jm.id=s.id_mg_jmiar
            left join mg_aslin   aslin on aslin.id=s.id_mg_aslin
            join
            	(
            	select id_mg_slin,sum(stan) as stan,
            		max(ROUND(cena0,2)) as cena,
            		sum(coalesce(wARTOSC,0)-coalesce(war1,0)) as wartosc,
            		id_mg_magazyny
            	from (
            	select
            		id_mg_slin,sum(case when p.opera~'1' then ilosc else -ilosc end) as stan,
            		cena0 as cena0,
            		sum(round(case when p.opera~'1' then ilosc else -ilosc end*cena0,2)) as wartosc,
            		sum(case when p.opera='9' then cena1 else 0 end) as war1,
            		id_mg_magazyny
            	 from  mg_velsavik_pozycje p
            	 left join mg_velsavik d on d.id=p.id_mg_velsavik
            	 WHERE p.opera~'1|2|9' and data<=:d::date
            	 group by id_mg_slin,id_mg_magazyny,cena0
            	  ) x
            	 group by id_mg_slin,id_mg_magazyny
            	 ) kpr on kpr.id_mg_slin=s.id
            left join
            	(select
            		pr.id_mg_slin,sum(pr.ilosc) as stan_rez,max(cena0) as cena0,id_mg_magazyny
            	 from  mg_velsavik_pozycje pr
            	 left join mg_velsavik d on d.id=pr.id_mg_velsavik
            	 WHERE pr.ilosc<>0 and pr.opera='8'  and data<=:d::date
            	 group by pr.id_mg_slin,id_mg_magazyny ) rez on rez.id_mg_slin=s.id  and kpr.id_mg_magazyny=rez.id_mg_magazyny
            left join mg_magazyny  mag  on mag.id=kpr.id_mg_magazyny
            where true
            order by magazyn,indek
            	";
// Only filters on these three columns are taken from the selection; their names match the aliases
// in the query and the fields declared in A99.
WarSelekt1=SubWarSelekt(WarSelekt,"mag.magazyn,s.nazwa,s.indek");
// The outer clause is written in lowercase as 'where true', while the subqueries use uppercase
// WHERE, so the filter is joined with AND in front of the constant true.
if(WarSelekt1!="")s1=Replace(s1,"where"," where "+WarSelekt1+" AND ");

// An empty date falls back to dd, which A99 sets to today as yyyy-MM-dd.
data=IsEmpty(data)?dd:data;
SqlSetCommand(s1);
// The single date parameter d bounds both the stock subquery and the reservation subquery.
SqlAddParameterT<DateTime>("d",data);

SqlOpenQuery(0);
        }
public void A91()
{
raport_strona=true;
raport_move=true;
raport_nazwa= "Stany i rezerwacje";
raport_nazwa_rm1=  "";
raport_nazwa_rm2=  "";
raport_selekcja=true;
RunAlgor(@"NAGLOWEK1",0);
selekcja=true;
DruP(new string[] {"p01","Mag.","Indeks","Nazwa","J.m.","Cena ","Ilość na mg. ","Wartość"," w tym il. rezerwacji"});
}
public void A00()
{
// When the summaries-only checkbox has no value, an is treated as false, so detail rows are
// printed.
an=IsEmpty(an)==true?false:an;
// lp counts printed-eligible rows in the current warehouse; w, w1 and w2 are warehouse totals of
// value, quantity and reservations, and r, r1 and r2 are the same for the whole report.
lp = 0;
w = 0;
w1 = 0;
w2 = 0;
r = 0;
r1 = 0;
r2 = 0;
mag="";
selekcja=true;
RunAlgor(raportShort,90);
Header(raportShort,91);
// Sort order uses column 0 (warehouse), and the cumulation table is built from 2 and 0.
TOrder=Tabl(0);
TKumul=Tabl(2,0);
SqlSorti("t",TOrder,TKumul);
}
public void A01()
{
// Rows with zero quantity are not counted or printed, but the lines after this block still add
// their value and reservations to both sets of totals.
if (t[5] != 0)
{
	lp = lp + 1;
	if (!(an))
{
// Arguments follow the p01 header order: warehouse, index, name, unit, price, quantity, then value
// t[7] before reservations t[6].
DruP("p02",t[0],t[1],t[2],t[3],t[4],t[5],t[7],t[6]);
}
}
w = w + t[7];
w1 = w1 + t[5];
w2 = w2 + t[6];
r = r + t[7];
r1 = r1 + t[5];
r2 = r2 + t[6];
// The subtotal label is the warehouse code and its name (t[8]); A02 prints whatever label the last
// row set.
mag=t[0]+" "+t[8];
}
public void A02()
{
// A warehouse whose rows all had zero quantity gets no subtotal line, yet its sums are still
// cleared below.
if (lp > 0)
{
DruP("p03",mag,"","","","",w1,w,w2);
}
w = 0;
w1 = 0;
w2 = 0;
lp = 0;
}
public void A03()
{
// The grand total is printed even when no detail or subtotal lines were printed.
DruP("p03","Razem","","","","",r1,r,r2);
}
public void A99()
{
choiceList="";
dropDownStyle=0;
maskEdit="";
widocznosc=3;
varName="kon";
fieldName="magazyn";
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
// dd keeps today's date as text; it is the default of the date control and the fallback used in
// A90.
dat = Now();
dd = Format(dat,"yyyy-MM-dd");
// The date control binds to variable data with operator '=' and default dd.
WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","","",widocznosc,"Stan na dzień ",foreColor,backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
// The checkbox fills an, which A01 tests to suppress detail rows.
WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"an","","",1,"Drukować tylko podsumowania",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// Choices come from mg_magazyny with the code as value; the field name mag.magazyn is the column
// the filter is applied to in the query.
WARS("ComboBox",maxLength,numLength,dotLength,"select magazyn as v, magazyn||' - '||nazwa as k  from mg_magazyny order by magazyn",dropDownStyle,"C","magazyn","mag.magazyn","magazyn",1,"Magazyn",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"ind","s.indek","ind",1,"Indeks",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwa","s.nazwa","nazwa",1,"Nazwa asortymentu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
}
public override void Init()
{
// Each Rtf call adds one column to a row style; x00–x04 have three columns of widths 37, 5 and 43.
Rtf("x00","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x00","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x00","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01","37X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x04","5X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x04","43X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
// The p rows have eight columns matching the eight header captions passed to DruP in A91.
Rtf("p00","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p00","16X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p00","44X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p00","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p00","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p00","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p00","13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p00","13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","16X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","44X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","7X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p01","13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p02","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p02","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p02","44Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
// Price and value use two decimals and quantities use no decimals; the third section of each
// format is a blank, so zero values print as empty cells.
Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p02","{######## ### ##;-######## ### ##; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p02","{######## ### ##;-######## ### ##; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
// Only the first column of the subtotal style (the label) and its numeric columns use the bold
// font.
Rtf("p03","6X",Fonts.Arial8Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p03","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p03","44Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p03","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p03","{######## ### ##;-######## ### ##; }",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
Rtf("p03","{######## ### ##;-######## ### ##; }",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
// Page orientation and 100 percent scale are set after all styles are defined.
Orientacja(true);
Skala(100,100);
SeparatorBeforeFirstColumn("x04",false);
// FormatRow, TopBorder and BottomBorder settings only touch styles already declared above by Rtf.
FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
TopBorder("p01",0,8,2,3,KnownColor.Black);
BottomBorder("p01",0,8,2,3,0,KnownColor.Black);
TopBorder("p02",0,8,0,3,KnownColor.Black);
BottomBorder("p02",0,8,0,3,0,KnownColor.Black);
TopBorder("p03",0,8,0,3,KnownColor.Black);
BottomBorder("p03",0,8,0,3,0,KnownColor.Black);
}
    }
}
