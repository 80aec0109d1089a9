/*
 * Prints a list of employees with their family members, one line per family member. A90 builds a
 * PostgreSQL query text in s1 and opens it. A91 prints the title and a two-line column header, and
 * A99 declares the selection fields. A00 declares the columns, runs steps 90 and 91 with selekcja
 * set, and sorts the rows. A01 then prints each row, using the counters p and lp that A00 zeroes
 * and A02 resets, and Init sets the cell and border formats that the row names used in DruP and
 * DruY refer to.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using QualaTro.Report.H1.Hr01;
using System.Drawing;
namespace QualaTro.Report.H1.Hr01
{
	/// <summary>
	/// All step methods are declared with new, so they hide rather than override ReportBase members
	/// of the same name, and a call made through a ReportBase-typed reference reaches the base
	/// member. Only Init is an override.
	/// </summary>
	public class ZESTRODZ:ReportBase
	{
		/// <summary>
		/// Builds the data query and opens it. The placeholder sortuj must be replaced before the
		/// text is sent, because ORDER BY sort names the alias that the replacement creates.
		/// </summary>
		public new void A90()
		{
// The inner join to ka_rodzina yields one row per family member and drops employees with none.
// DISTINCT ON with ORDER BY d_start desc keeps only each employee's latest contract, so the left
// join to u cannot multiply rows. An employee with no contract gets nulls there. WHERE true is an
// anchor for splicing in the selection condition.
s1=@"SELECT
            		p.nr_prac,
            		p.nazwisko,
            		p.imie,
            		p.d_urodzenia,
            		p.pesel,
            	   	sl.opis,
            		r.imie,
            		r.nazwisko,
            		r.d_urodz,
            		r.pesel,
            		sortuj
            	FROM ka_perso p
              	JOIN ka_rodzina r ON r.id_ka_perso = p.id
                LEFT JOIN (select distinct on (id_ka_perso) id_ka_perso,id_ka_miejsce_prac
            				 from ka_umowy order by id_ka_perso,d_start desc ) u on u.id_ka_perso=p.id
            	LEFT JOIN ka_slownik_poz sl ON sl.kods = r.st_pokr AND
                   	  sl.id_ka_slownik = (select id from ka_slownik where kods = 'STPOK')
            	WHERE true
            	ORDER BY sort";
    
    // An empty sort or "E" gives a number-first key, and "N" or any other value gives a
    // surname-first key. For example, nr_prac 42 becomes "42" padded to 6 characters, followed by
    // the surname padded to 60, making a 66-character text key.
    if(IsEmpty(sort)){ s1=s1.Replace("sortuj","rpad(p.nr_prac::text,6)||rpad(p.nazwisko,60) as sort");}else
    {if((sort)=="E")
     { s1=s1.Replace("sortuj","rpad(p.nr_prac::text,6)||rpad(p.nazwisko,60) as sort");} else {
       if((sort)=="N")
       { s1=s1.Replace("sortuj","rpad(p.nazwisko,60)||rpad(p.nr_prac::text,6)  as sort");}else
			{s1=s1.Replace("sortuj","rpad(p.nazwisko,60)||rpad(p.nr_prac::text,6)  as sort");}}}; 
    
      // A non-empty condition goes in front of the anchor, so "a=1" turns the clause into "WHERE
      // a=1 AND  true". With an empty string the query keeps WHERE true and returns every row.
      if((WarSelekt)!="")
			{s1=s1.Replace("WHERE","WHERE "+WarSelekt+" AND ");}
       // The finished text is set as the command before SqlOpenQuery opens it, so any edit to s1
       // after this point has no effect on the data.
       SqlSetCommand (s1);
		SqlOpenQuery(0);
		}


		/// <summary>
		/// Sets the report's title and flags, runs the NAGLOWEK0 algorithm, and prints the two
		/// header rows.
		/// </summary>
		public new void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Rodzina";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
		  	raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0",0);
			// The first element names the row style, and the eight labels that follow line up with
			// the eight cells Init defines for p21. The p22 row below supplies the second line of
			// each label, such as "ewid." under "Nr" and "urodz" under "Data".
			DruP(new string[]{"p21","Lp.","Nr   ","Nazwisko i imię pracownika","Data ","Pesel","Stopień      ","Imię           ","Data "});
			DruP(new string[]{"p22","   ","ewid.","                          ","urodz","     ","pokrewieństwa","członka rodziny","urodz"});
		}
		/// <summary>
		/// Runs the report. It declares the columns, resets the counters, fetches and heads the
		/// data, then sorts it.
		/// </summary>
		public new void A00()
		{
		    // Eight columns p00 to p07, one for each cell that A01 prints in a row.
		    ColumnHide("p00","Lp",true);
		    ColumnHide("p01","Numer ewidencyjny",true);
		    ColumnHide("p02","Nazwisko i imię pracownika",true);
		    ColumnHide("p03","Data urodzenia pracownika",true);
		    ColumnHide("p04","Pesel pracownika",true);
		    ColumnHide("p05","Stopień pokrewieństwa",true);
		    ColumnHide("p06","Imię",true);
		    ColumnHide("p07","Data urodzenia",true);
		    // p numbers employees across the whole report, and lp counts rows within the current
		    // employee. Both start at zero on each run.
		    p = 0;
		    lp = 0;
		    // selekcja is true only while steps 90 and 91 run and is cleared right after them.
		    selekcja = true;
		    RunAlgor(raportShort,90);
		    Header(raportShort,91);
		    selekcja = false;
		    // In A90's select list the computed sort key sits at position 10, counting from 0,
		    // which is the number passed here.
		    TOrder = Tabl(10);
		    TKumul = Tabl(60,0);
		    SqlSorti ("t",TOrder,TKumul);

	   	}
		/// <summary>
		/// Prints one fetched row. The indexes of t follow the select list: 0 to 4 are employee
		/// number, surname, first name, birth date and PESEL, and 5, 6 and 8 are relationship, the
		/// member's first name and the member's birth date. Positions 7 and 9, the member's surname
		/// and PESEL, are fetched but not printed.
		/// </summary>
		public new void A01()
		{
		    lp += 1;
		    // For an employee with two family members, the first call sets lp to 1 and p to, say,
		    // 1. It prints a full p01 row numbered 1, with "surname firstname" in one cell. The
		    // second call sets lp to 2 and prints a p02 row with five empty cells and only the
		    // member's three values.
		    if (lp == 1)
		    {
		        p += 1;
		        DruY("p01",p,t[0],t[1]+" "+t[2],t[3],t[4],t[5],t[6],t[8]);
		    }
		    else
		    {
		        DruY("p02","","","","","",t[5],t[6],t[8]);
		    };

		}
		/// <summary>
		/// Sets lp back to 0 so that the next A01 call treats its row as the first of a new
		/// employee. Without it, only the very first employee would get a p01 row and a number.
		/// </summary>
		public new void A02()
		{
		      lp = 0;
		}
		/// <summary>
		/// Declares the selection fields. The shared settings below are set once and reused by
		/// every WARS call unless an argument is written inline.
		/// </summary>
		public new void A99()
		{
		    choiceList = "";
		    dropDownStyle = 0;
		    maskEdit = "";
		    widocznosc = 3;
		    varName = "sli";
		    fieldName = "indek";
		    parName = "kkk";
		    maxLength = 14;
		    numLength = 10;
		    dotLength = 0;  //ilość miejsc po przecinku
		    foreColor = "0;0;0";  //Kolor czcionki
		    backColor1 = "230;232;222";  //Kolor tła 1
		    backColor2 = "237;235;224";  //Kolor tła 2
		    gradientStyle = 0;
		    oper = "";
		    equal = "";
		    lessThen = "";
		    greaterThen = "";

		    // The qualified field names used in these calls, such as p.nazwisko, r.d_urodz and
		    // u.id_ka_miejsce_prac, match the aliases of A90's query.
		    WARS("TextBox", maxLength, numLength, dotLength,
		        choiceList, dropDownStyle, maskEdit,
		        "nr_prac", "nr_prac", "nr_prac", widocznosc,
		        "Numer ewidencyjny pracownika", foreColor, backColor1, backColor2, gradientStyle,
		        oper, equal, lessThen, greaterThen);
		    WARS("TextBox", maxLength, numLength, dotLength,
		        choiceList, dropDownStyle, maskEdit,
		        "nazwisko", "p.nazwisko", "nazwisko", widocznosc,
		        "Nazwisko pracownika", foreColor, backColor1, backColor2, gradientStyle,
		        oper, equal, lessThen, greaterThen);
			// Returns code/label pairs (v, k) from the same STPOK dictionary that A90 joins to
			// turn r.st_pokr into a description, ordered by lporz.
			var select = @"	select p.kods as v, p.opis as k 
                            from ka_slownik s
            			    left join ka_slownik_poz p on s.id=p.id_ka_slownik
            			    where s.kods='STPOK' order by lporz";
		    // Passes "C" in the mask position where the other calls pass maskEdit.
		    WARS("ComboBox", maxLength, numLength, dotLength,
		        select, dropDownStyle, "C",
		        "st_pokr", "st_pokr", "st_pokr", widocznosc,
		        "Stopień pokrewieństwa", foreColor, backColor1, backColor2, gradientStyle,
		        oper, equal, lessThen, greaterThen);
		    WARS("MonthCalendar", maxLength, numLength, dotLength,
		        choiceList, dropDownStyle, maskEdit,
		        "d_urodz", "r.d_urodz", "d_urodz", widocznosc,
		        "Data urodzenia członka rodziny", foreColor, backColor1, backColor2, gradientStyle,
		        oper, equal, lessThen, greaterThen);
		    // Offers exactly the two values A90 tests for sort, 'N' and 'E'. It has no field
		    // names, and it uses dropDownStyle 1 and visibility 1 instead of the shared values.
		    WARS("ComboBox", maxLength, numLength, dotLength,
		        "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit,
		        "sort", "","", 1,
		        "Sort danych", foreColor, backColor1, backColor2, gradientStyle,
		        oper, equal, lessThen, greaterThen);
		    // "Aktywni" is passed in the equal position, where every other call passes the shared
		    // empty string.
		    WARS("ComboBox", maxLength, numLength, dotLength,
		        "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k", dropDownStyle, maskEdit,
		        "prac", "prac","prac", 1,
		        "Status pracownika Aktywni / Archiwum" , foreColor, backColor1, backColor2, gradientStyle,
		        "","Aktywni", lessThen, greaterThen);
			// Offers work-place ids matched against alias u. That alias holds only each employee's
			// latest contract in A90.
			WARS("ComboBox", maxLength, numLength, dotLength,
		        " select id as v, prdz2 as k from ka_miejsce_prac", dropDownStyle, maskEdit,
		        "u.id_ka_miejsce_prac", "u.id_ka_miejsce_prac","u.id_ka_miejsce_prac", widocznosc,
		        "Miejsce pracy" , foreColor, backColor1, backColor2, gradientStyle,
		        oper, equal, lessThen, greaterThen);
		}
		/// <summary>
		/// Defines the look of each row style. Each p-style name gets eight Rtf entries, the same
		/// count as the values DruP and DruY pass after the row name, while the x00 to x04 styles
		/// get three each.
		/// </summary>
		public override void Init()
		{
		    Rtf("x00", "37X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x00", "5X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x00", "43X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x01", "37X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x01", "5X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x01", "43X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x02", "37X", Fonts.CourierNew9, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x02", "5X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x02", "43X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x03", "37X", Fonts.CourierNew9, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x03", "5X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x03", "43X", Fonts.CourierNew9, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x04", "37X", Fonts.CourierNew9, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x04", "5X", Fonts.CourierNew9, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("x04", "43X", Fonts.CourierNew9, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		    Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p21", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    // The literal 00 is the constant zero, which C# converts implicitly to any enum. This
		    // cell therefore takes the Alignment member whose value is 0, as in the other 27-wide
		    // entries that pass 00.
		    Rtf("p21", "27X", Fonts.Arial8, 00, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p21", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p21", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p21", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "27X", Fonts.Arial8, 00, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    // p00 and P00 use red text in all eight cells, while p01 and p02 use black.
		    Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p00", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p00", "27X", Fonts.Arial8, 00, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p00", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "27X", Fonts.Arial8, 00, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		    Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p01", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    // p01 uses "27Y" for its third cell, where P01 and the other rows use "27X" for that
		    // cell.
		    Rtf("p01", "27Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p01", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p01", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p01", "20X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "27X", Fonts.Arial8, 00, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "20X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    // For p02 the first four cells pass false and the last four pass true. A01 leaves
		    // cells 0 to 4 of this row empty and fills cells 5 to 7.
		    Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "6X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "27X", Fonts.Arial8, 00, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "10Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "20X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "3X", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "6X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "27X", Fonts.Arial8, 00, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "10Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "20X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		    // The rest of Init sets row spacing, fonts and borders. The x rows use DarkSlateGray
		    // with borders running from 0 to 3.
		    Rozmiar(0, 0);
		    SeparatorBeforeFirstColumn("x04", pionowy: false);
		    FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		    TopBorder("x01", left: 0, right: 3, cellSpacing: 1, pionowy: 4, color: KnownColor.DarkSlateGray);
		    BottomBorder("x01", left: 0, right: 3, cellSpacing: 1, pionowy: 2, typ: 0, color: KnownColor.DarkSlateGray);
		    FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		    FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		    FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		    BottomBorder("x04", left: 0, right: 3, cellSpacing: 1, pionowy: 2, typ: 0, color: KnownColor.DarkSlateGray);

		    // p01 and p02 pass 1 as the second argument, where P01 and P02 pass 0. p21 passes 2
		    // and p22 passes 1.
		    FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
		    FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
		    FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
		    FormatRow("P02", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
		    FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
		    FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
		    TopBorder("p01", left: 0, right: 8, cellSpacing: 0, pionowy: 4, color: KnownColor.Black);
		    BottomBorder("p01", left: 0, right: 8, cellSpacing: 1, pionowy: 4, typ: 0, color: KnownColor.Black);
		    TopBorder("P01", left: 0, right: 8, cellSpacing: 0, pionowy: 4, color: KnownColor.Black);
		    BottomBorder("P01", left: 0, right: 8, cellSpacing: 1, pionowy: 4, typ: 0, color: KnownColor.Black);
		    // A p02 top border starts at 5, the first cell A01 fills in a continuation row, while
		    // p01 starts at 0. This leaves the employee cells above a continuation row without a
		    // dividing line.
		    TopBorder("p02", left: 5, right: 8, cellSpacing: 0, pionowy: 4, color: KnownColor.Black);
		    BottomBorder("p02", left: 0, right: 8, cellSpacing: 1, pionowy: 4, typ: 0, color: KnownColor.Black);
		    TopBorder("P02", left: 5, right: 8, cellSpacing: 0, pionowy: 4, color: KnownColor.Black);
		    BottomBorder("P02", left: 0, right: 8, cellSpacing: 1, pionowy: 4, typ: 0, color: KnownColor.Black);
		    // Both header rows pass 2 for cellSpacing and pionowy on their top and bottom borders,
		    // where the data rows use 0 or 1 and 4.
		    TopBorder("p21", left: 0, right: 8, cellSpacing: 2, pionowy: 2, color: KnownColor.Black);
		    BottomBorder("p21", left: 0, right: 8, cellSpacing: 2, pionowy: 2, typ: 0, color: KnownColor.Black);
		    TopBorder("p22", left: 0, right: 8, cellSpacing: 2, pionowy: 2, color: KnownColor.Black);
		    BottomBorder("p22", left: 0, right: 8, cellSpacing: 2, pionowy: 2, typ: 0, color: KnownColor.Black);
		}
	}
}
