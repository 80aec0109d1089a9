/*
 * Lists loan guarantors with their borrowers for loans whose outstanding balance is not zero, with
 * one row per guarantor and borrower pair. A00 drives the run: it resets the counters, runs steps
 * 90 and 91 (the query in A90 and the header in A91) with selekcja set, then passes the result to
 * SqlSorti keyed on column 8. A01 prints each row and shows the guarantor's details only while lp
 * is 1. A02 sets lp back to 0, so the next A01 call starts a new guarantor block. A99 declares the
 * selection controls and Init defines the row layouts.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPozyczki
{
	/// <summary>
	/// Report state lives in inherited fields shared by the methods below: s1, sort, WarSelekt, the
	/// counters p and lp, and the row array t.
	/// </summary>
	public class ZYRANCI:ReportBase
	{
			/// <summary>
			/// Builds the guarantor query, applies the chosen sort and any selection condition,
			/// then opens it.
			/// </summary>
			public void A90()
		{
			// The first UNION branch takes poz.zyr1 and the second takes poz.zyr2, so a loan
			// yields up to two rows. The balance is k_zadluzenia minus the sum of
			// ka_pozyczki_spec.kwota for the loan, with nulls treated as 0 and the result rounded
			// to two decimals. For example, 1000 minus payments of 1000 gives 0 and the loan is
			// dropped, while 500 minus 200 gives 300 and the loan is kept. UNION also collapses
			// identical rows, such as the same person named as both zyr1 and zyr2 on one loan.
			s1=@"
            		SELECT poz.zyr1 AS id, per2.nr_prac, per2.nazwisko, per2.imie, per.nr_prac, per.nazwisko, per.imie, poz.rodzaj, sortuj
            		FROM ka_pozyczki poz
               		JOIN ka_umowy um ON um.id = poz.id_ka_umowy
            		JOIN ka_perso per ON per.id = um.id_ka_perso
            		LEFT JOIN ka_pozyczki poz2 ON poz2.id_ka_umowy = um.id
            		JOIN ka_perso per2 ON per2.id = poz.zyr1
            		WHERE poz.zyr1 IS NOT NULL AND coalesce((COALESCE(poz.k_zadluzenia, 0::numeric) - COALESCE(( select sum(ka_pozyczki_spec.kwota) AS sum
                       from ka_pozyczki_spec
                      where ka_pozyczki_spec.id_ka_pozyczki = poz.id), 0::numeric))::numeric(11,2),0)<>0
            		UNION
            		SELECT poz.zyr2 AS id, per2.nr_prac, per2.nazwisko, per2.imie, per.nr_prac, per.nazwisko, per.imie, poz.rodzaj, sortuj
            	   	FROM ka_pozyczki poz
            		JOIN ka_umowy um ON um.id = poz.id_ka_umowy
            		JOIN ka_perso per ON per.id = um.id_ka_perso
            		LEFT JOIN ka_pozyczki poz2 ON poz2.id_ka_umowy = um.id
            		JOIN ka_perso per2 ON per2.id = poz.zyr2
            		WHERE poz.zyr2 IS NOT NULL AND coalesce((COALESCE(poz.k_zadluzenia, 0::numeric) - COALESCE(( select sum(ka_pozyczki_spec.kwota) AS sum
                       from ka_pozyczki_spec
                      where ka_pozyczki_spec.id_ka_pozyczki = poz.id), 0::numeric))::numeric(11,2),0)<>0
            		ORDER BY sort
            		";
			// The placeholder " sortuj" appears in both UNION branches, and ORDER BY sort refers
			// to its alias. An empty sort and "E" build the same key. For a guarantor numbered 57,
			// lpad gives 118 zeros followed by "57", which is 120 characters, and the borrower's
			// number is appended after that.
			if(IsEmpty(sort))
			{
			s1=Replace(s1," sortuj"," lpad(per2.nr_prac::text,120,'0')||per.nr_prac as sort");
			}
			else if(sort=="E")
			{
			s1=Replace(s1," sortuj"," lpad(per2.nr_prac::text,120,'0')||per.nr_prac as sort");
			}
			else if(sort=="N")
			{
			// "N" and any other value build the same key: the surname right-padded to 60
			// characters, then the guarantor number left-padded with zeros to 60. The guarantor
			// part is still 120 characters. The number half keeps two guarantors with the same
			// surname apart.
			s1=Replace(s1," sortuj"," rpad(per2.nazwisko,60)||lpad(per2.nr_prac::text,60,'0')||per.nr_prac as sort");
			}
			else
			{
			s1=Replace(s1," sortuj"," rpad(per2.nazwisko,60)||lpad(per2.nr_prac::text,60,'0')||per.nr_prac as sort");
			}
			// The uppercase WHERE occurs once in each UNION branch, while the subqueries use a
			// lowercase where. Any condition must therefore use aliases present in both branches,
			// such as poz, um, per and per2.
			if(WarSelekt!="")
			{
			s1=Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");
			}
			// The query must be fully built before it is set and opened, because both text
			// replacements above change s1.
			SqlSetCommand(s1);
			SqlOpenQuery();
		}

		/// <summary>
		/// Sets the report title and flags, runs NAGLOWEK0, and prints the two-row column header.
		/// </summary>
		public void A91()
		{
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Żyranci pożyczek";
			raport_selekcja=true;
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK0");
			// Each heading is split across rows p21 and p22. For example, "Numer" over "ewid." and
			// "Nazwisko i imię" over "żyranta" form one label per column.
			DruP( new string[]{"p21","Lp.","Numer","Nazwisko i imię","Numer","Nazwisko i imię"});
			DruP( new string[]{"p22","   ","ewid.","żyranta        ","ewid.","               "});
		}

		/// <summary>
		/// Sets the column labels, resets the counters, runs the query and header steps, and sets
		/// up the sorted pass over the rows.
		/// </summary>
		public void A00()
		{
			// The labels follow the five printed columns: ordinal, guarantor number, guarantor
			// name, borrower number and borrower name.
			ColumnHide("p00","Lp",true);
			ColumnHide("p01","Numer",true);
			ColumnHide("p02","Nazwisko i imię żyranta",true);
			ColumnHide("p03","Numer",true);
			ColumnHide("p04","Nazwisko i imię",true);
			// p numbers the guarantor blocks and lp counts rows within the current block. Both
			// must start at 0 so the first row printed gets ordinal 1.
			p=0;
			lp=0;
			// selekcja is true only while steps 90 and 91 run.
			selekcja=true;
			RunAlgor(raportShort,90);
			Header(raportShort,91);
			selekcja=false;
			// Column 8 is the sort alias, counting from 0: id, the three guarantor fields, the
			// three borrower fields, rodzaj, then sort.
			TOrder=Tabl(8);
			TKumul=Tabl(120,0); // the guarantor part of sort: 120 characters for every order
			SqlSorti("t",TOrder,TKumul);
		}

		/// <summary>
		/// Prints one result row, where t holds the columns in SELECT order.
		/// </summary>
		public void A01()
		{
			lp=lp+1;
			// lp equals 1 only on the first row after a reset to 0. That row gets the next ordinal
			// p and the guarantor's number and name; t[2] and t[3] are joined with a space.
			if(lp==1)
			{
			p=p+1;
			DruP("p01",p,t[1],t[2]+" "+t[3],t[4],t[5]+" "+t[6]);
			}
			else
			{
			// Rows after the first leave the ordinal and guarantor cells empty and fill only the
			// borrower columns t[4] to t[6].
			DruP("p02","","","",t[4],t[5]+" "+t[6]);
			}
		}

		/// <summary>
		/// Resetting lp makes the next A01 call treat its row as the start of a new guarantor
		/// block.
		/// </summary>
		public void A02()
		{
			lp=0;
		}

		/// <summary>
		/// Declares three combo-box selection controls.
		/// </summary>
		public void A99()
		{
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
			// The values N and E stored under "sort" match the sort values that A90 checks.
			WARS("ComboBox",maxLength,numLength,dotLength,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",1,maskEdit,"sort","","",1,"Sort danych",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// The choices are the dictionary entries under kods 'POZYCZKI' and are tied to
			// poz.rodzaj, an alias valid in both UNION branches.
			WARS("ComboBox",maxLength,numLength,dotLength,"select poz.kods as v, poz.kods||'   '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'POZYCZKI'",1,maskEdit,"poz.rodzaj","poz.rodzaj","poz.rodzaj",1,"Rodzaj pożyczki",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
			// P and A filter per2.prac, which is the guarantor's status, not the borrower's, since
			// per2 is joined on the guarantor id.
			WARS("ComboBox",maxLength,numLength,dotLength,"select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k",dropDownStyle,maskEdit,"per2.prac","per2.prac","per2.prac",1,"Status pracownika Aktywni / Archiwum",foreColor,backColor1,backColor2,gradientStyle,"","Aktywni",lessThen,greaterThen);
		}

		#region  InitMethods
		/// <summary>
		/// Defines the cell widths, fonts, alignment and colours for each row type, then the page
		/// size, margins, scale and borders.
		/// </summary>
		public override void Init() 
		{
			// The x rows have three cells, 37X, 5X and 43X, in DarkSlateGray Courier; x00 through
			// x04 differ in alignment and in the boolean flag.
			Rtf("x00","37X",Fonts.CourierNew10,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x00","43X",Fonts.CourierNew10,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x01","37X",Fonts.CourierNew10,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x01","43X",Fonts.CourierNew10,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x02","5X",Fonts.CourierNew10,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x02","43X",Fonts.CourierNew10,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x03","5X",Fonts.CourierNew10,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right_NoWrap,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x04","5X",Fonts.CourierNew10,Alignment.Left_NoWrap,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			Rtf("x04","43X",Fonts.CourierNew10,Alignment.Left_NoWrap,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			// The header rows p21 and p22 use the same five widths as the data rows, 3X, 6X, 37X,
			// 6X and 37X, all centred.
			Rtf("p21","3X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p21","6X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p21","37X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p21","6X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p21","37X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p22","3X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p22","6X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p22","37X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p22","6X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p22","37X",Fonts.Arial9,Alignment.Center_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			// p00 has the data-row widths and alignment but is drawn in red.
			Rtf("p00","3X",Fonts.Arial9,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			Rtf("p00","6X",Fonts.Arial9,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			Rtf("p00","37X",Fonts.Arial9,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			Rtf("p00","6X",Fonts.Arial9,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			Rtf("p00","37X",Fonts.Arial9,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			Rtf("p01","3X",Fonts.Arial9,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","6X",Fonts.Arial9,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","37X",Fonts.Arial9,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","6X",Fonts.Arial9,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","37X",Fonts.Arial9,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			// p02 is the continuation row whose first two cells are left empty by A01. It differs
			// from p01 in the flag on those cells and in the None alignment of the second.
			Rtf("p02","3X",Fonts.Arial9,Alignment.Right_NoWrap,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","6X",Fonts.Arial9,Alignment.None,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","37X",Fonts.Arial9,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","6X",Fonts.Arial9,Alignment.Right_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","37X",Fonts.Arial9,Alignment.Left_NoWrap,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rozmiar(0,0);
			MarginesInit(0,5,5,2);
			Skala(1,100);
			SeparatorBeforeFirstColumn("x04",false);
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			TopBorder("x01",0,3,1,4,System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
			// p01 and p02 are laid out in Courier 12 with the same margins but different first
			// values, so block-starting rows and continuation rows can be spaced differently.
			FormatRow("p01",4,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("p02",2,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			TopBorder("p01",0,5,1,2,System.Drawing.KnownColor.Black);
			BottomBorder("p01",0,5,1,2,0,System.Drawing.KnownColor.Black);
			// The p02 top border is given 3 where p01 is given 0; the other border arguments are
			// the same.
			TopBorder("p02",3,5,1,2,System.Drawing.KnownColor.Black);
			BottomBorder("p02",0,5,1,2,0,System.Drawing.KnownColor.Black);
			TopBorder("p21",0,5,2,2,System.Drawing.KnownColor.Black);
			BottomBorder("p21",0,5,2,2,0,System.Drawing.KnownColor.Black);
			TopBorder("p22",0,5,2,2,System.Drawing.KnownColor.Black);
			BottomBorder("p22",0,5,2,2,0,System.Drawing.KnownColor.Black);
		}
		#endregion
	}
}
