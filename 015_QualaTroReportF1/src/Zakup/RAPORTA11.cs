/*
 * Builds a fuel report from the positions of ks_faz documents over a year/month range, listing
 * vehicle, date, kilometres, litres and the refuelling person. A99 defines the employee and
 * vehicle filter combos and the year/month pickers. A90 assembles the query, adds the range
 * parameters and any selection filter, and opens it. A00 runs that query, builds the heading
 * through A91, zeroes the running totals t2 and t3, and sorts the result. A01 prints each row and
 * adds it into t2, A02 prints a subtotal and folds t2 into t3, and A03 prints the grand litres
 * total from t3.
 */
using QualaTro.Algor;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QualaTro.Report.F1.Zakup
{
	public class RAPORTA11: ReportBase
	{
		/// <summary>
		/// The shared widget fields are set once and passed to both WARS calls, so the employee and
		/// vehicle combos get the same length, colour and visibility settings; a field changed
		/// between the calls would affect only the second combo.
		/// </summary>
		public void A99()
		{
			choiceList = @"";
			dropDownStyle=0;
			maskEdit=@"";
			widocznosc=3;
			varName=@"kon";
			fieldName=@"";
			parName=@"";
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
			// Each combo query returns v as the stored id and k as the shown label; the column
			// passed here, prac.id, is the ka_perso alias in A90's query, which is reached through
			// kontr_perso.id_perso and not through the document itself.
			WARS("ComboBox",maxLength,numLength,dotLength,@"select id as v, nazwisko||' '||imie as k from ka_perso order by nazwisko",dropDownStyle,maskEdit,@"prac.id",@"prac.id",@"prac.id",widocznosc,@"Pracownik",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// The filter column here is id_zallelor_slurz with no table prefix, so it must stay
			// unambiguous among the joined tables.
			WARS("ComboBox",maxLength,numLength,dotLength,@"select id as v, nr_rejestracyjny||' - '||coalesce(opis,'') as k from zallelor_slurz order by id_zallelor_slsprz,nr_rejestracyjny",dropDownStyle,maskEdit,@"id_zallelor_slurz",@"id_zallelor_slurz",@"id_zallelor_slurz",widocznosc,@"Pojazd",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			ComboRokMc(true);
			ComboRokMc2(true,1);
		}
		public void A90()
		{
			// The query yields one row per ks_faz_poz position, so a document with two fuel
			// positions appears twice. The fp.ilosc_2 condition also drops documents whose LEFT
			// JOIN found no position. The sort column pads the registration number to 30
			// characters before appending the date, so string order groups rows by vehicle and
			// then by date; rpad cuts a longer number to 30.
			s1=@"
            	SELECT
            		sam.nr_rejestracyjny,
            		f.d_dowodu,
            		ilosc as ilosc_km,
            		fp.ilosc_2 as ilosc_paliwa,
            		prac.imie||' '||prac.nazwisko as osoba,
            		rpad(sam.nr_rejestracyjny,30,' ')||f.d_dowodu as sort
            	FROM ks_faz f
            	LEFT JOIN kontr_perso  kope ON f.id_kontr_perso_zal=kope.id
            	LEFT JOIN kontr ON kope.id_kontr=kontr.id
            	LEFT JOIN ka_perso prac ON kope.id_perso=prac.id
            	LEFT JOIN ks_faz_poz fp ON fp.id_ks_faz=f.id
            	LEFT JOIN zallelor_slurz sam ON sam.id = fp.id_zallelor_slurz
            	WHERE fp.ilosc_2 is not null
            	and (extract(year from d_dowodu),extract(month from d_dowodu)) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY sort
             ";
			if(WarSelekt!="")
			{
				// WarSelekt is spliced in after the first "WHERE" with a trailing AND, so it must
				// be a bare condition over the query's aliases, such as prac.id or id_zallelor_slurz;
				// any other "WHERE" placed earlier in the text would receive the filter instead.
				s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");
			}
			SqlSetCommand(s1) ;
			// The range compares (year, month) pairs in order: with a start of year Y month 11 and
			// an end of year Y+1 month 2, documents from month 12 of Y and month 1 of Y+1 pass,
			// while month 3 of Y+1 does not. A start later than the end matches nothing.
			SqlAddParameter("a_rok",rokKala);
			SqlAddParameter("a_mc",mcKala);
			SqlAddParameter("b_rok",rokKalb);
			SqlAddParameter("b_mc",mcKalb);
			SqlOpenQuery() ;
		}
		public void A91()
		{
			// A91 reads rokKala, mcKala, rokKalb and mcKalb for the two period labels, so those
			// fields must already hold the chosen range when it runs.
			raport_strona=true;
			raport_move=true;
			raport_nazwa=@"Zestawienie paliwa wg. pracowników";
			raport_selekcja=true;
			raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2=MiesiacRok(mcKalb,rokKalb);
			RunAlgor(@"NAGLOWEK0",0);
			LineMove(1,2);
			// The two heading rows split each title over two lines in the same six cells that p01
			// uses, such as "Ilość " above "litrów"; each DruP call passes six texts, one per
			// format registered for p21 and p22 in Init.
			DruP(@"p21",@"Pojazd",@"Lp",@"Data",@"Ilość km",@"Ilość ",@"Osoba    ");
			DruP(@"p22",@"      ",@"  ",@"    ",@"        ",@"litrów",@"tankująca");
		}
		public void A00()
		{
			// The six hideable columns follow the order of the cells that A01 writes.
			ColumnHide(@"p00",@"Pojazd",true);
			ColumnHide(@"p01",@"Lp",true);
			ColumnHide(@"p02",@"Data",true);
			ColumnHide(@"p03",@"Ilość km",true);
			ColumnHide(@"p04",@"Ilość litrów",true);
			ColumnHide(@"p05",@"Osoba tankująca",true);
			lp=0;
			raport=@"RAPORTA11";
			poc_rap=@"Początek raportu";
			// The query is opened before A91 builds the heading, and selekcja is raised only for
			// the A91 call and dropped again before Header.
			A90();
			selekcja=true;
			A91();
			selekcja=false;
			Header(raport,91);
			// t2 holds the current group's sums and t3 the grand sums. Both start zeroed here
			// because A01 and A02 only ever add into them.
			t2=SqlZerujT(t2);
			t3=SqlZerujT(t3);
			// In the select list, sort sits at index 5, counting nr_rejestracyjny as 0.
			TOrder=Tabl(5);
			TKumul=Tabl(30,0);
			SqlSorti(@"t",TOrder,TKumul);
		}
		public void A01()
		{
			// lp counts the rows printed since the last subtotal, and TablSum adds the row into
			// the group sums column by column.
			lp=lp+1;
			// The cells follow heading order, so lp goes second even though the query returns the
			// date in that position: t[0] vehicle, lp, t[1] date, t[2] km, t[3] litres, t[4]
			// person. The sort key t[5] is not printed.
			DruP(@"p01",t[0],lp,t[1],t[2],t[3],t[4]);
			t2=TablSum(t2,t);
		}
		public void A02()
		{
			// Only the litres sum t2[3] is printed as a subtotal, with the "Razem" label in the
			// date cell. The km sum in t2[2] is still carried into t3.
			DruP(@"p02",@"",@"","Razem "+ToString(t2[0]),"",t2[3],"");
			// t2 must be added into t3 before it is zeroed, or the group's litres would be lost
			// from the grand total. After the reset, numbering restarts, so rows 1, 2, 3 and their
			// subtotal are followed by a row numbered 1 again.
			t3=TablSum(t3,t2);
			t2=SqlZerujT(t2);
			lp=0;
		}
		public void A03()
		{
			// The label sits in the km cell, next to the grand litres sum in the fifth cell; the
			// other cells stay empty.
			DruP(@"p03",@"","","","Firma",t3[3],"");
		}
		/// <summary>
		/// Registers one format per cell, in order, for each row key. The p rows get six entries
		/// with widths 11, 3, 10, 10, 13 and 27, matching the six cells that DruP writes for them.
		/// </summary>
		public override void Init()
		{
			Rtf(@"p21",@"11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p21",@"3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p21",@"10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p21",@"10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p21",@"13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p21",@"27X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p22",@"11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p22",@"3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p22",@"10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p22",@"10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p22",@"13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p22",@"27X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p00",@"11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf(@"p00",@"3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf(@"p00",@"10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf(@"p00",@"10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf(@"p00",@"13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf(@"p00",@"27X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf(@"p01",@"11X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"Add.MM.yyyy",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The litres format keeps at least four and at most five decimals, so a fraction of .5
			// prints as .5000.
			Rtf(@"p01",@"###### ### ##0.0000#",Fonts.Arial8,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p01",@"27X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p02 has six cells like p01, so the "Razem" label lands in the date column and the
			// subtotal lands in the litres column.
			Rtf(@"p02",@"10X",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"3X",Fonts.Arial8Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"9X",Fonts.Arial8Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"10X",Fonts.Arial8Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"###### ### ##0.0000#",Fonts.Arial8Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p02",@"27X",Fonts.Arial8Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"10X",Fonts.Arial8Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"3X",Fonts.Arial8Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"Add.MM.yyyy",Fonts.Arial8Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"10X",Fonts.Arial8Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"###### ### ##0.0000#",Fonts.Arial8Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"p03",@"27X",Fonts.Arial8Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The x rows use three cells of widths 37, 5 and 43 in CourierNew10, unlike the
			// six-cell p rows.
			Rtf(@"x00",@"37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x00",@"5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x00",@"43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x01",@"37X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x01",@"5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x01",@"43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x02",@"37X",Fonts.CourierNew10,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x02",@"5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x02",@"43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x03",@"37X",Fonts.CourierNew10,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x03",@"5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x03",@"43X",Fonts.CourierNew10,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x04",@"37X",Fonts.CourierNew10,Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x04",@"5X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf(@"x04",@"43X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Skala(1,100);
			SeparatorBeforeFirstColumn(@"p02",false);
			SeparatorBeforeFirstColumn(@"p03",false);
			FormatRow(@"p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder(@"p21",0,6,2,2,KnownColor.Black);
			BottomBorder(@"p21",0,6,2,2,0,KnownColor.Black);
			TopBorder(@"p22",0,6,2,2,KnownColor.Black);
			BottomBorder(@"p22",0,6,2,2,0,KnownColor.Black);
			FormatRow(@"p01",4,0,0,2,2,Fonts.CourierNew11,KnownColor.DarkSlateGray);
			FormatRow(@"p02",4,0,0,2,2,Fonts.CourierNew11,KnownColor.DarkSlateGray);
			FormatRow(@"p03",4,0,0,2,2,Fonts.CourierNew11,KnownColor.DarkSlateGray);
			TopBorder(@"p01",0,6,0,2,KnownColor.DarkSlateGray);
			BottomBorder(@"p01",0,6,0,2,0,KnownColor.DarkSlateGray);
			TopBorder(@"p02",1,5,0,2,KnownColor.DarkSlateGray);
			BottomBorder(@"p02",1,5,0,2,0,KnownColor.DarkSlateGray);
			TopBorder(@"p03",3,5,0,2,KnownColor.DarkSlateGray);
			BottomBorder(@"p03",3,5,0,2,0,KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn(@"x04",false);
			FormatRow(@"x01",4,0,5,4,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder(@"x01",0,3,1,4,KnownColor.Black);
			BottomBorder(@"x01",0,3,1,2,0,KnownColor.Black);
			FormatRow(@"x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow(@"x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black);
			BottomBorder(@"x04",0,3,1,2,0,KnownColor.Black);
		}
	}
}
