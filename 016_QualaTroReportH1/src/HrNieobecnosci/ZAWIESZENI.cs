/*
 * Builds and prints a list of employee suspension records, each with its code and description, its
 * from and to dates, and the employee's number, name, department and workplace. A99 declares the
 * selection fields the user fills in. A00 runs the report: it calls RunAlgor with 90 and Header
 * with 91 (numbers matching A90 and A91), then sorts the rows. A90 assembles the SQL in s1 by text
 * substitution and opens it. A01 and A02 print row groups from the current row t, sharing the
 * counters p and lp and the running sum t2. Init defines the column layouts of every row style
 * those methods print.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrNieobecnosci
{
	/// <summary>
	/// The row style names printed here (p01, p02, p03, p21, p22) must match the names given to
	/// Rtf, FormatRow and the border calls in Init, or the rows have no column layout.
	/// </summary>
	public class ZAWIESZENI : ReportBase
	{
		/// <summary>
		/// Starts from a fixed SQL template and edits it in place through three markers: "sortuj"
		/// becomes the sort expression, "1=1" becomes the optional date condition, and "WHERE" gets
		/// the user filter prepended. Each marker appears once in the template, so editing the SQL
		/// text around them can silently break a substitution.
		/// </summary>
		public void A90()
		{
			// Select positions 0 to 6 arrive in A01 as t[0] to t[6]. Position 8 is the computed
			// sort key aliased "sort", which the ORDER BY uses. The 'DZIAŁ' condition sits inside
			// the LEFT JOIN's ON clause rather than in the WHERE. Rows are then limited by
			// kadry.where_dzial on the department code plus description, and to employees whose
			// prac is not null.
			this.s1=@"
            	SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			um.dzial,
            			zaw.kuide||' - '||p.kuop2,
            			zaw.d_od,
            			zaw.d_do,
            			mp.prdz2,
            			sortuj
            	FROM ka_zawieszenia zaw
            	JOIN ka_kcslow p ON zaw.kuide::text = p.kuide::text
            	JOIN ka_umowy um ON um.id = zaw.id_ka_umowy
                 left join
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 		 AND s.kods::text = 'DZIAŁ'::text) sp ON um.dzial::text = sp.kods::text
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
            	WHERE kadry.where_dzial(sp.kods||' '||sp.opis::text) and per.prac is not null and 1=1
            	ORDER BY sort
            		";
			// Every case except "N" builds the same key: nr_prac right-padded to 40 characters,
			// the contract id left-padded to 10, then d_od as text. Rows therefore group by
			// employee, then contract, then start date. Because the key is compared as text, a
			// numeric nr_prac sorts by characters: 10 comes before 9, since '1' is less than '9'.
			if(IsEmpty(sort))
			{
				this.s1 = Replace(this.s1, "sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
			}
			else if(sort=="E")
			{
				this.s1 = Replace(this.s1, "sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
			}
			else if(sort=="N")
			{
				// "N" puts the surname first in the key. Two employees with the same surname are
				// then ordered by contract id, not kept apart by person.
				this.s1 = Replace(this.s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
			}
			else
			{
				this.s1 = Replace(this.s1, "sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
			}
			// Single quotes in the value are doubled so it stays one SQL string literal. BETWEEN
			// includes both ends, so a suspension that starts or ends on the chosen day is kept. A
			// row whose d_do is null yields null in BETWEEN and is dropped.
			if(!IsEmpty(datastan))
			{
				this.s1 = Replace(this.s1, "1=1", "'" + Convert.ToString(datastan).Replace("'", "''") + "'::date BETWEEN zaw.d_od AND zaw.d_do ");
			}
			// The selection text is put in front of the template's own conditions and joined with
			// AND, so both sets must hold.
			if(WarSelekt!="")
			{
				this.s1 = Replace(this.s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			// The command must hold the final, fully substituted text before the query is opened.
			SqlSetCommand(this.s1);
			this.SqlOpenQuery(0,null);
		}

		/// <summary>
		/// Sets the report flags and title, runs the NAGLOWEK0 algorithm, then prints two header
		/// rows styled p21 and p22 in Init. Each header row has seven cells, one per data column.
		/// "Data" sits over the from column with a blank over the to column, and the second row
		/// puts "od" and "do" beneath them.
		/// </summary>
		public void A91()
		{
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Zawieszenia";
			this.raport_selekcja = true;
			this.raport_nazwa_rm1 = "";
			this.raport_nazwa_rm2 = "";
			this.RunAlgor("NAGLOWEK0", 0);
			this.DruP(new string[]{"p21","Lp.","Numer","Nazwisko i imię","Dział","Kod zawieszenia","Data","  "});
			this.DruP(new string[]{"p22","   ","     ","               ","     ","               ","od  ","do"});
		}

		/// <summary>
		/// The p00 to p06 labels name the seven data columns in the order A01 prints them. The
		/// counters p and lp start at 0, so the first printed group gets ordinal 1.
		/// </summary>
		public void A00()
		{
			this.ColumnHide("p00","Lp",true);
			this.ColumnHide("p01","Numer",true);
			this.ColumnHide("p02","Nazwisko i imię",true);
			this.ColumnHide("p03","Dział",true);
			this.ColumnHide("p04","Kod zawieszenia",true);
			this.ColumnHide("p05","Data od",true);
			this.ColumnHide("p06","Data do",true);
			this.p = 0;
			this.lp = 0;
			// A90 and A91 run while selekcja is true; it is cleared before the running sum and the
			// sort are set up.
			this.selekcja = true;
			this.RunAlgor(this.raportShort, 90);
			this.Header(this.raportShort, 91);
			this.selekcja = false;
			// t2 is zeroed here because A01 adds every row into it with TablSum.
			this.t2 = this.SqlZerujT(this.t2);
			// The argument 8 matches the zero-based position of the sort column in the A90 select
			// list.
			this.TOrder = this.Tabl(8);
			this.TKumul = this.Tabl(50);
			this.SqlSorti("t",this.TOrder,this.TKumul);
		}

		/// <summary>
		/// lp counts rows in the current group and returns to 0 only in A02. The first row of a
		/// group prints style p01 with a new ordinal p, the employee number, "surname firstname",
		/// department, code and both dates. Later rows print p02 with just the code and dates. For
		/// example, an employee with three suspensions gives one p01 row with p=1 and two p02 rows;
		/// after A02 the next employee starts at p=2.
		/// </summary>
		public void A01()
		{
			this.lp = this.lp + 1;
			if(this.lp == 1)
			{
				this.p = this.p + 1;
				this.DruP("p01",this.p,this.t[0],this.t[1]+" "+this.t[2],this.t[3],this.t[4],this.t[5],this.t[6]);
			}
			else
			{
				this.DruP("p02","","","","",this.t[4],this.t[5],this.t[6]);
			}
			// Every row, whether first in its group or not, is added into t2.
			this.t2 = this.TablSum(this.t2,this.t);
		}

		/// <summary>
		/// Resetting lp makes the next row print as a p01 group head with a fresh ordinal. It then
		/// calls LineMove with -1 and "p02" and prints an empty p03 row of seven blank cells.
		/// </summary>
		public void A02()
		{
			this.lp = 0;
			this.LineMove(-1,"p02");
			this.DruP(new string[]{"p03","","","","","","",""});
		}

		/// <summary>
		/// The shared fields set first (lengths, colours, empty operators) act as defaults for each
		/// WARS call below; individual calls pass literals where they differ. Calls with empty
		/// field names, like datastan and sort, add no column filter. Their values reach A90 as the
		/// datastan and sort variables instead.
		/// </summary>
		public void A99()
		{
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			this.varName = "sli";
			this.fieldName = "indek";
			this.parName = "kkk";
			this.maxLength = 14;
			this.numLength = 20;
			this.dotLength = 0;
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";
			// Today's date is formatted yyyy-MM-dd and used as the default for datastan. That is
			// the same text form A90 casts with ::date.
			this.d = Now();
			this.dd = Format(this.d,"yyyy-MM-dd");
			this.WARS("MonthCalendar",this.maxLength,this.numLength,this.dotLength,this.choiceList,3,this.maskEdit,"datastan","","",this.widocznosc,"Stan na dzień (RRRR-MM-DD)",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.dd,this.lessThen,this.greaterThen);
			this.WARS("TextBox",this.maxLength,this.numLength,this.dotLength,this.choiceList,this.dropDownStyle,this.maskEdit,"nr_prac","nr_prac","nr_prac",this.widocznosc,"Numer ewidencyjny",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.equal,this.lessThen,this.greaterThen);
			this.WARS("TextBox",this.maxLength,this.numLength,this.dotLength,this.choiceList,this.dropDownStyle,this.maskEdit,"nazwisko","nazwisko","nazwisko",this.widocznosc,"Nazwisko",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.equal,this.lessThen,this.greaterThen);
			// coalesce turns a null miejsce into '', so such entries show as prdz2 followed by a
			// space.
			this.WARS("ComboBox",this.maxLength,this.numLength,this.dotLength,"select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2",1,"C","mp.prdz2","mp.prdz2","mp.prdz2",1,"Miejsce pracy",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.equal,this.lessThen,this.greaterThen);
			this.WARS("MonthCalendar",this.maxLength,this.numLength,this.dotLength,this.choiceList,this.dropDownStyle,this.maskEdit,"d_od","d_od","d_od",this.widocznosc,"Data zawieszenia od (RRRR-MM-DD)",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.equal,this.lessThen,this.greaterThen);
			this.WARS("MonthCalendar",this.maxLength,this.numLength,this.dotLength,this.choiceList,this.dropDownStyle,this.maskEdit,"d_do","d_do","d_do",this.widocznosc,"Data zawieszenia do (RRRR-MM-DD)",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.equal,this.lessThen,this.greaterThen);
			// Only "N" and "E" are offered, the two values A90 tests for. Leaving the field empty
			// gives the same order as "E".
			this.WARS("ComboBox",this.maxLength,this.numLength,this.dotLength,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",1,"C","sort","","",1,"Sort danych",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,"",this.equal,this.lessThen,this.greaterThen);
			// The department list passes through the same kadry.where_dzial check as the main
			// query, so it offers only departments that can appear in the results.
			this.WARS("ComboBox",this.maxLength,this.numLength,this.dotLength,"select poz.kods as v, poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where  kadry.where_dzial(poz.kods||' '||poz.opis::text)   order by poz.kods",this.dropDownStyle,"C","dzial","dzial","dzial",this.widocznosc,"Dział",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.equal,this.lessThen,this.greaterThen);
			// distinct on (poz.kods) keeps one entry per code even if the GRUPSTAN dictionary
			// repeats a code.
			this.WARS("ComboBox",this.maxLength,this.numLength,this.dotLength,"select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'  order by poz.kods",this.dropDownStyle,"C","grupa_st","grupa_st","grupa_st",this.widocznosc,"Grupa Stanowiskowa",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,this.equal,this.lessThen,this.greaterThen);
			// Filters on per.prac with "P" as the default, so unless changed only active employees
			// are listed.
			this.WARS("ComboBox",this.maxLength,this.numLength,this.dotLength,"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o",this.dropDownStyle,"C","prac","per.prac","prac",1,"Status pracownika P Aktywni/A Archiwum ",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,this.oper,"P",this.lessThen,this.greaterThen);
			// The field compares the expression on um.d_end with "=" against 0. The expression is
			// true exactly when the contract has an end date.
			this.WARS("CheckBox",this.maxLength,this.numLength,this.dotLength,this.choiceList,3,this.maskEdit,"zwolnienie","case when um.d_end is null then false else true end","zwolnieni",1,"Drukować pracowników zwolnionych ",this.foreColor,this.backColor1,this.backColor2,this.gradientStyle,"=",0,this.lessThen,this.greaterThen);
		}

		/// <summary>
		/// Each Rtf call adds one column to the named row style, in order. The x00 to x04 styles
		/// get three columns each. The p styles get seven, matching the seven values A01, A02 and
		/// A91 pass to DruP. In p01, p02 and p03 the last two columns use the Add.MM.yyyy format
		/// for the from and to dates. p00 uses the same widths as the data rows but in red.
		/// </summary>
		public override void Init()
		{
			this.Rtf("x00","37X",Fonts.CourierNew9,Alignment.Center,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x00","5X",Fonts.CourierNew9,Alignment.Center,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x00","43X",Fonts.CourierNew9,Alignment.Center,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x01","37X",Fonts.CourierNew9,Alignment.Right,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x01","5X",Fonts.CourierNew9,Alignment.Right,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x01","43X",Fonts.CourierNew9,Alignment.Right,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x02","37X",Fonts.CourierNew9,Alignment.LinesLeft,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x02","5X",Fonts.CourierNew9,Alignment.Right,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x02","43X",Fonts.CourierNew9,Alignment.Center,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x03","37X",Fonts.CourierNew9,Alignment.LinesLeft,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x03","5X",Fonts.CourierNew9,Alignment.Right,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x03","43X",Fonts.CourierNew9,Alignment.LinesLeft,true,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x04","37X",Fonts.CourierNew9,Alignment.LinesLeft,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x04","5X",Fonts.CourierNew9,Alignment.Center,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("x04","43X",Fonts.CourierNew9,Alignment.Center,false,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
			this.Rtf("p21","4X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p21","6X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p21","32X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p21","6X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p21","32X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p21","9X",Fonts.Arial8,Alignment.LinesLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p21","9X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p22","4X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p22","6X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p22","32X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p22","6X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p22","32X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p22","9X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p22","9X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p00","4X",Fonts.Arial8,Alignment.LinesLeft,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			this.Rtf("p00","6X",Fonts.Arial8,Alignment.LinesLeft,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			this.Rtf("p00","32X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			this.Rtf("p00","6X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			this.Rtf("p00","32X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			this.Rtf("p00","9X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			this.Rtf("p00","9X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
			this.Rtf("p01","4X",Fonts.Arial8,Alignment.LinesLeft,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p01","6X",Fonts.Arial8,Alignment.LinesLeft,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p01","32X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p01","6X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p01","32X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p01","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p01","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p02","4X",Fonts.Arial8,Alignment.LinesLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p02","6X",Fonts.Arial8,Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p02","32X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p02","6X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p02","32X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p02","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p02","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p03","4X",Fonts.Arial8,Alignment.LinesLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p03","6X",Fonts.Arial8,Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p03","32X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p03","6X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p03","32X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p03","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			this.Rtf("p03","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			// After the columns exist, the size, scale, row padding, fonts and top and bottom
			// borders are set per style. Each call refers to a style already defined by Rtf above.
			this.Rozmiar(0,0);
			this.Skala(1,100);
			this.SeparatorBeforeFirstColumn("x04",false);
			this.FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			this.TopBorder("x01",0,3,1,4,System.Drawing.KnownColor.DarkSlateGray);
			this.BottomBorder("x01",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
			this.FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			this.FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			this.FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			this.BottomBorder("x04",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
			this.SeparatorBeforeFirstColumn("p03",false);
			this.FormatRow("p01",2,0,0,4,4,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			this.FormatRow("p02",4,0,0,4,4,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			this.FormatRow("p03",1,0,0,4,4,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			this.FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			this.FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			this.TopBorder("p01",0,0,0,4,System.Drawing.KnownColor.Black);
			this.BottomBorder("p01",0,7,1,4,0,System.Drawing.KnownColor.Black);
			this.TopBorder("p02",4,7,0,4,System.Drawing.KnownColor.Black);
			this.BottomBorder("p02",4,7,0,4,0,System.Drawing.KnownColor.Black);
			this.TopBorder("p03",0,7,0,4,System.Drawing.KnownColor.Black);
			this.BottomBorder("p03",0,7,1,4,0,System.Drawing.KnownColor.Black);
			this.TopBorder("p21",0,7,2,2,System.Drawing.KnownColor.Black);
			this.BottomBorder("p21",0,7,2,2,0,System.Drawing.KnownColor.Black);
			this.TopBorder("p22",0,7,2,2,System.Drawing.KnownColor.Black);
			this.BottomBorder("p22",0,7,2,2,0,System.Drawing.KnownColor.Black);
		}

		/// <summary>
		/// The constructor does no setup; layout and queries are defined in Init and the A methods.
		/// </summary>
		public ZAWIESZENI()
		{
		}
	}
}
