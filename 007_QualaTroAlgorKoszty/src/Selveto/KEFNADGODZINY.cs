/*
 * Builds a monthly overtime report for the year and month in rokKala and mcKala, with one row per
 * matching dictionary entry. A00 sets up the run: it hides three columns, resets the row counter,
 * asks for steps 90 and 91 through RunAlgor and Header with raportShort, and feeds the query rows
 * into t through SqlSorti. A90 holds the SQL, A91 draws the title and the two header rows, A01
 * prints each row and adds it into t2, and A02 prints t2 as the total row. Init defines the row
 * styles that every DruP call depends on.
 */
using System.Drawing;
using System.Linq;

namespace QualaTro.Algor.Koszty.Selveto
{
public class KEFNADGODZINY : ReportBase{
	/// <summary>
	/// Sets the filter-field settings (size, colours given as three semicolon-separated numbers,
	/// names) and finishes with ComboRokMc(true).
	/// </summary>
	public void A99(){
	choiceList=@"";
	dropDownStyle=0;
	maskEdit=@"";
	widocznosc=3;
	varName=@"sli";
	fieldName=@"indek";
	parName=@"kkk";
	maxLength=100;
	numLength=10;
	dotLength=0;
	foreColor=@"0;0;0";
	backColor1=@"230;232;222";
	backColor2=@"237;235;224";
	gradientStyle=0;
	oper=@"";
	equal=@"";
	lessThen=@"";
	greaterThen=@"";
	ComboRokMc(true);
	}

	public void A90(){
	// Reads the company fields from iksys.v_firma into TFirma before the main overtime query is
	// set up.
	SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
	SqlOpenQuery();
	TFirma=ReadSelect();
	// The inner query groups payroll rows by the DZIAŁ dictionary item whose kods equals the list
	// number. Because sp.id must not be null, only lists with such an item remain, and only rows
	// with rodzaj_um='P' count. The minute fields are divided by 60 and rounded, so 90 minutes
	// gives 1.50 hours. nad adds three w_zmienne2 elements. czas is the largest whole-hour value
	// of czas_nom[2]/60, for example 10080 minutes gives 168.
	s1=@"
		select
		kef,
		nad50,
		nad100,
		nad50+nad100,
		nad,
		nad+round(nad*18.28/100.,2),
		ceil(1.0*(nad50+nad100)/czas)::int,
		case  when ceil(1.0*(nad50+nad100)/czas)<>0 then round(nad/ceil(1.0*(nad50+nad100)/czas),0)::int else 0 end,
		case  when ceil(1.0*(nad50+nad100)/czas)<>0 then round((nad+round(nad*18.28/100.,2))/ceil(1.0*(nad50+nad100)/czas),0)::int else 0 end
		from (
			select
			max(parametr) as parametr,
			sp.opis as kef,
			coalesce(sum(round(dane3[6]/60.00,2)),0) as nad50,
			coalesce(sum(round(dane3[7]/60.00,2)),0) as nad100,
			coalesce(sum(w_zmienne2[4]),0)+coalesce(sum(w_zmienne2[5]),0)+coalesce(sum(w_zmienne2[6]),0) as nad,
			max((czas_nom[2]/60.0)::int) as  czas
			from pl_bparch  b
			left join pl_listy l on b.id_pl_listy=l.id
			left join ka_slownik s on s.kods='DZIAŁ'
			left join ka_slownik_poz sp on sp.id_ka_slownik=s.id and l.nr_listy=sp.kods
			where  b.rok=:r and b.mc=:m and rodzaj_um='P'  and  sp.id is not null
			group by sp.opis
			order by sp.opis
		) f
	order by  parametr::integer
		";
	// The outer select gives nine columns, t[0] to t[8], in this order: name, 50%, 100%, total
	// hours, amount, amount plus 18.28% (1000 becomes 1182.80), then the posts ceil(hours/czas).
	// With 250 hours and czas 168, that is ceil(1.488) = 2. The last two are the amounts divided
	// by that count, rounded to whole numbers. The CASE gives 0 when the count is 0, so no
	// division by zero happens there. Rows come out ordered by parametr as an integer, not by
	// name.
	SqlSetCommand(s1);
	// The names :r and :m in the SQL must match these parameter names.
	SqlAddParameter("r",rokKala);
	SqlAddParameter("m",mcKala);
	SqlOpenQuery();
	}

	public void A91(){
	raport_nazwa=@"Nadgodziny - kefirki";
	raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
	// The two numeric pairs near the end of each Draw call appear to be positions, with the
	// month/year line drawn below the title.
	Draw("STR",raport_nazwa,"Verdana",11,1,0,0,0,87,16,0);
	Draw("STR",raport_nazwa_rm1,"Verdana",10,1,0,0,0,90,23,0);
	RunAlgor("NAGLOWEK0");
	LineMove(1,30);
	// A00 sets selekcja to true, so the selection is printed only on the first call of A91 in a
	// run. Any later call skips it.
	if(selekcja){DruSel();selekcja=false;}
	// The two header rows p01 and p02 each pass ten values, one for each column declared for them
	// in Init. The first row holds group captions and the second row holds the sub-captions.
	DruP("p01","Lp.","Kefirek","    ","Ilość","         ","Koszt        ","           ","","Przeliczenie na etat","");
	DruP("p02","   ","       ","50 %","100%","Nadgodziny","Kwota za nad.","Koszt firma","Etat","Brutto","Koszt firma");
    }

	public void A00(){
	// Hides the last three columns, the per-post "Przeliczenie na etat" group, whose captions
	// match the last three p02 labels.
	ColumnHide("p07","Etat",true);
	ColumnHide("p08","Brutto",true);
	ColumnHide("p09","Koszt firma",true);
	// p must go back to 0 before any row is printed, because A01 uses p==1 to start the totals.
	p=0;
	selekcja=true;
	// The two steps are requested in this order, the query first and then the header, before the
	// rows are sorted into t.
	RunAlgor(raportShort,90);
	Header(raportShort,91);
	// TOrder and TKumul are both passed to SqlSorti as empty tables from Tabl(0).
	TOrder=Tabl(0);
	TKumul=Tabl(0);
	SqlSorti("t",TOrder,TKumul);
	}	

	public void A01(){
	// p is the running row number, printed in the first column.
	p=p+1;
	// Prints the number plus all nine query columns. This makes ten values, matching the ten p03
	// column styles.
	DruP("p03",p,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8]);
	// The first row is copied so that t2 gets its own table to add into. Each later row is added
	// with TablSum. For example, with 50% hours of 2.5 and 1.0, t2[1] ends at 3.5.
	if(p==1){t2=TablCopy(t);}else{t2=TablSum(t2,t);}
	}

	public void A02(){
	// Only t2[1] to t2[5] are printed, meaning hours and amounts. The post count and per-post
	// columns are left blank, because summing them across rows would not give a per-post figure.
	// t2 holds only what A01 put into it in this run.
	DruP("p04","","Razem",t2[1],t2[2],t2[3],t2[4],t2[5],"","","");
	}

	public override void Init()
	{
	// Each x row style gets three columns (52X, 5X, 36X). Only the alignment differs between x00
	// and x03, and x04 turns off the boolean flag.
	Rtf("x00","52X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x00","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x00","36X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x01","52X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x01","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x01","36X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x02","52X",Fonts.CourierNew10,Alignment.Własny,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x02","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x02","36X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x03","52X",Fonts.CourierNew10,Alignment.Własny,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x03","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x03","36X",Fonts.CourierNew10,Alignment.Własny,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x04","52X",Fonts.CourierNew10,Alignment.Własny,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x04","5X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	Rtf("x04","36X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
	// Each p row style declares ten columns: a 4X number column, a 16X name column, then eight
	// numeric columns. Any change to the number of values passed to DruP needs a matching change
	// to these lists.
	Rtf("p00","4X",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","16X",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	Rtf("p00","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	// In the first header row, the boolean flag is off for columns three, four, six, eight and
	// nine. In p02 it is on for every column.
	Rtf("p01","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","16X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p01","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","16X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p02","9X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","4X",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p03","#### ### ###",Fonts.Arial8,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	// p04, the total row, repeats p03's layout but uses bold Arial, so totals stand out while
	// staying aligned with the data columns.
	Rtf("p04","4X",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","16X",Fonts.Arial8Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	Rtf("p04","#### ### ###",Fonts.Arial8Bold,Alignment.Własny,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	// Page size and scale are set before the row formats and borders.
	Rozmiar(0,0);
	Skala(1,96);
	SeparatorBeforeFirstColumn("x04",false);
	FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
	TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
	BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
	FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
	FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
	FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
	BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
	// p rows use the same FormatRow values except the first argument. It is 2 for p01, 1 for p02
	// and 4 for data and total rows.
	FormatRow("p01",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
	FormatRow("p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
	FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
	FormatRow("p04",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
	// The header rows are given borders with width 2, while data and total rows use 0. All four p
	// rows pass 10 in the second argument.
	TopBorder("p01",0,10,2,3,KnownColor.Black);
	BottomBorder("p01",0,10,2,3,0,KnownColor.Black);
	TopBorder("p02",0,10,2,3,KnownColor.Black);
	BottomBorder("p02",0,10,2,3,0,KnownColor.Black);
	TopBorder("p03",0,10,0,3,KnownColor.Black);
	BottomBorder("p03",0,10,0,3,0,KnownColor.Black);
	TopBorder("p04",0,10,0,3,KnownColor.Black);
	BottomBorder("p04",0,10,0,3,0,KnownColor.Black);
	}
}
}
