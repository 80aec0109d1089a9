/*
 * Builds a monthly report of lateness records (ka_spoznienia) per employee, with its selection
 * screen, query, page heading and row layouts. A99 defines the screen fields: the date a.d_do,
 * several filters, the sort choice and year/month. A00 drives a run: it hides columns, runs the
 * query in A90 and sets the heading drawn by A91 from the dates A90 stored in TD. It then sorts
 * the result into t, which A01 prints record by record while A02 resets the per-group counter.
 * Init defines the row styles named by the print calls.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

using QualaTro.Algor;



namespace QualaTro.Report.H1.HrRcp
{
    /// <summary>
    /// Its fields, such as TD, s1, sort, lp, p and t, are shared between the methods and keep their
    /// values from one call to the next.
    /// </summary>
    public class RZGWRCPANAL : ReportBase
    	{
	// zestaw funkcji pomocnicyzych
	public void A90()
		{
		// 2010-02-26
		SqlSetCommand("SELECT to_char(Now(), 'YYYY-MM')||'-01',:_d_do");
		// Binds a.d_do, the date field defined in A99 under the same name, so TD[1] echoes it
		// back. TD[0] is the first day of the month taken from Now(), not from rokKala and mcKala;
		// a run in February 2010 gives "2010-02-01".
		SqlAddParameter("_d_do", a.d_do);
		// The row is cast to object[] and read by position. A91 prints TD[0] and TD[1] as the date
		// range, so A90 has to run before the heading is drawn.
		SqlOpenQuery();TD = (object[])ReadSelect();
		// Pozycjonowanie
		s1 = @"
            	SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			um.dzial,
            			sp.dzien,
            			poz.opis,
            			sp.godzin,
            			sp.minut,
            			poz2.opis,
            			poz1.opis,
            			sp.uwagi,
            			sortuj,
            			sp.rodzaj,
            			sp.pora_dnia,
            			ang[2]
            	FROM ka_spoznienia sp
            	JOIN ka_umowy um ON um.id = sp.id_ka_umowy
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	LEFT JOIN ka_slownik_poz poz ON poz.kods = sp.rodzaj AND
            		poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'TYTULSPOZ')
            	LEFT JOIN ka_slownik_poz poz1 ON poz1.kods = sp.pora_dnia AND
            		poz1.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'PORADNIA')
            	LEFT JOIN ka_slownik_poz poz2 ON poz2.kods = sp.rodzaj_dnia AND
            		poz2.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'STATUSDNIA')
                 LEFT JOIN ( SELECT id_ka_umowy, max( ARRAY[d_angazu::text,kategoria] ) as ang
                               FROM ka_angaze
                               where to_char(d_angazu::timestamp without time zone, 'yyyy-mm'::text) <= (:a_rok||'-'||:a_mc)::text
                               GROUP BY id_ka_umowy
                              ) ang ON ang.id_ka_umowy=um.id
            	WHERE (sp.rok,sp.mc) = (:a_rok,:a_mc)
            	ORDER BY sort
            		";
		// Porzdkowanie w zalenoci od wybranego kryterium w selekcji
		if (IsEmpty(sort)) { s1=Replace(s1,"sortuj","rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60)||data as sort"); }
		else if (sort=="E") { s1=Replace(s1,"sortuj","rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60)||data as sort"); }
		else if (sort=="N") { s1=Replace(s1,"sortuj","rpad(per.nazwisko,60)||rpad(per.nr_prac,6)||data as sort"); }
			else { s1=Replace(s1,"sortuj","rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60)||data as sort"); };
		// Warunki selekcji
		if (WarSelekt != "") { s1 = Replace(s1,"WHERE","WHERE "+WarSelekt+" AND "); };
		// Dane z Ekranu
		SqlSetCommand(s1);
		// Both parameters are used twice. The main WHERE uses them in the (sp.rok, sp.mc) row
		// comparison. The ang subquery keeps engagements dated in or before that month and takes
		// max(ARRAY[date text, kategoria]); arrays compare element by element, so the latest date
		// wins and ang[2] (1-based) is its category. Example: engagements 2009-05-01/A and
		// 2010-01-15/B with month 2010-02 give {2010-01-15,B}, so ang[2] = B. The cutoff compares
		// text, so it follows month order only when the month is two digits.
		SqlAddParameter("a_rok",rokKala);SqlAddParameter("a_mc",mcKala);
		// ORDER BY sort depends on the sort alias that replaces the placeholder sortuj in the
		// select list. An empty sort, E or any value other than N orders by number padded to 6,
		// then surname padded to 60; N puts the surname first. A non-empty WarSelekt is inserted
		// right after WHERE and joined with AND, so it narrows the month condition instead of
		// replacing it.
		SqlOpenQuery();
		}
	/// <summary>
	/// Draws the page heading: report flags, the shared NAGLOWEK0 block, a title, the date range
	/// from TD and a two-line column header.
	/// </summary>
	public void A91()
		{ // 2010-02-26
		raport_strona = true;raport_move = true;
		raport_nazwa = "";raport_selekcja = true;raport_nazwa_rm1 = "";raport_nazwa_rm2 = "";
		RunAlgor("NAGLOWEK0");
		// Tytu
		Draw("STR","Raport indywidalny czasu pracy pracowników biura TORTANEX","Verdana",11,1,0,0,0,45,35,0);
		// With TD = {"2010-02-01", chosen date}, the line reads "za okres od 2010-02-01 do "
		// followed by the date picked in a.d_do.
		zakres = "za okres od " + TD[0];
		zakres = zakres + " do " + TD[1];
		Draw("STR",zakres,"Verdana",11,1,0,0,0,65,41,0);
		// Nagówek raportu nie podano parametru przy wywoania nowego wiersza
		// przstpu o 2 liki
		LineMove(1,20);
		// The eleven cells map in order onto the eleven p21 columns from Init (widths
		// 3,1,4,26,8,4,16,4,3,6,22). The empty second cell falls on the 1X column.
		DruP("p21",
		"Lp.","",
		"Numer","Nazwisko i imię","Dział","Dzień","Tytuł",
		"Godz.","Min","Pora","Uwagi"
		);
		// Second header line, blank except for "dnia" in the tenth cell under "Pora", so the two
		// lines together read "Pora dnia".
		DruP("p22",
		"   ","",
		"     ","               ","     ","     ","     ",
		"     ","   ","dnia","     "
		);
		} // Koniec A91
	/// <summary>
	/// The order of steps matters: columns are hidden, counters are zeroed, the query step (90)
	/// runs, the heading step (91) is set, and then the rows are sorted. lp and p must be zero
	/// before the first A01 call, or the first record would print as a p02 row and numbering would
	/// carry over.
	/// </summary>
	public void A00()
		{ // 2010-02-26 - Gównie algorytm; definicje procedur (w tym raportu głównego)
		// na kocu pliku
		// Ukrycie niepotrzebnych pl
		ColumnHide("p00","Lp",true);
		// The keys p00 to p10 follow the eleven printed cells in order, so "Kategoria" is the
		// second cell, where A01 puts t[14], the ang[2] category.
		ColumnHide("p01","Kategoria",true);
		ColumnHide("p02","Numer",true);
		ColumnHide("p03","Nazwisko i imię",true);
		ColumnHide("p04","Dział",true);
		ColumnHide("p05","Dzień",true);
		ColumnHide("p06","Tytuł",true);
		ColumnHide("p07","Godziny",true);
		ColumnHide("p08","Minuty",true);
		ColumnHide("p09","Pora dnia",true);
		ColumnHide("p10","Uwagi",true);
		// Stding - rozpoznanie (wywoanie selecta)
		lp = 0; p = 0;selekcja = false;RunAlgor(raportShort,90);
		// Ustawienie nagówka
		Header(raportShort,91);
		// Sortowanie i kumulacja
		selekcja = false;
		// 11 is the zero-based position of the computed sort column in the A90 select list, where
		// nr_prac is 0 and ang[2] is 14.
		TOrder = Tabl(11); TKumul = Tabl(66,0);
		// The sorted rows go under the name t, which A01 reads by the A90 select order: 0 number,
		// 1 surname, 2 first name, 3 department, 4 day, 5 title text, 6 hours, 7 minutes, 9
		// time-of-day text, 10 remarks, 14 category.
		SqlSorti("t",TOrder,TKumul);
		}
	/// <summary>
	/// lp counts records since the last A02 reset. The first record gets a full p01 row with the
	/// running number p, and later ones get a p02 row whose first five cells are blank. Example:
	/// three records before the next reset print one p01 row numbered p, then two p02 rows showing
	/// only day, title, hours, minutes, time of day and remarks.
	/// </summary>
	public void A01()
		{ // 2010-02-26 - Wiersz szczegóowy
		lp += 1;
		if (lp == 1)
			{
			p += 1;
			// The second cell carries the category, and the name cell joins surname and first name
			// with a space.
			DruY("p01",p,t[14],t[0],t[1]+" "+t[2],t[3],t[4],t[5],t[6],t[7],t[9],t[10]);
			// Returning here stops the p02 line from also printing for a group's first record.
			return;
			}
		DruY("p02","","","","","",t[4],t[5],t[6],t[7],t[9],t[10]);
		}
	public void A02()
		{ //2010-02-26
		
		// Setting lp to zero makes the next A01 call print a full p01 row and advance p.
		lp = 0;
		}
		
    	/// <summary>
    	/// The settings below are assigned once and passed to every WARS call, so changing one
    	/// changes all fields except where a call passes its own literal; the sort field passes 1
    	/// for style and visibility. The field names dzial, nr_prac, nazwisko, pora_dnia, rodzaj
    	/// and ang[2] match column expressions in the A90 query.
    	/// </summary>
    	public void A99()
    	{
    		// --------- Zmienne na ekranie
		choiceList   = "";
		dropDownStyle= 0;
		maskEdit     = "";
		widocznosc   = 3;
		varName      = "sli";
		fieldName    = "indek";
		parName      = "kkk";
		maxLength    = 14;
		numLength    = 10;
		dotLength    = 0;
		foreColor    = "0;0;0";
		backColor1   = "230;232;222";
		backColor2   = "237;235;224";
		gradientStyle= 0;
		oper         = "";
		equal        = "";
		lessThen     = "";
		greaterThen  = "";
		// Today's date from the database server, formatted yyyy-MM-dd on the next lines, becomes
		// the default of the date field a.d_do, which A90 binds as _d_do.
		SqlSetCommand(" SELECT now()::date ");
		SqlOpenQuery();
		TDat = (object[])ReadSelect();
		dd = Format(TDat[0],"yyyy-MM-dd");
		WARS( "MonthCalendar", maxLength, numLength, dotLength,
			choiceList, dropDownStyle, maskEdit,
			"a.d_do", "", "",
			widocznosc, "Data do analizy", foreColor, backColor1, backColor2, gradientStyle, "=",
			dd, lessThen, greaterThen);
		// Each lookup query returns v, the stored value, and k, the label. This one lists the
		// KATEGORIA literals ordered by label, and its field matches ang[2], the category from the
		// engagement subquery.
		kat =@"
        		SELECT wartosc AS v, opis AS k
        		FROM iksys.sl_literalny
        		WHERE kods= 'KATEGORIA'
        		ORDER BY k
        	";
		WARS( "ComboBox", maxLength, numLength, dotLength,
            kat, dropDownStyle, "C", "ang[2]", "ang[2]", "ang[2]",
        	widocznosc, "Kategoria ", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);




		// DISTINCT ON (poz.kods) keeps one row per code, and PostgreSQL requires the ORDER BY to
		// start with that same expression, hence order by poz.kods. The label shows the code, a
		// space, then the description.
		dz =@"
        		SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
        		FROM ka_slownik sl
        		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' order by poz.kods
        	";
		WARS( "ComboBox", maxLength, numLength, dotLength,
		dz, dropDownStyle, "C", "dzial", "dzial", "dzial",
    	widocznosc, "Dział ", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);
		grupstan =@"
        			SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
        			FROM ka_slownik sl
        			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN' order by poz.kods
        		";
		WARS( "ComboBox", maxLength, numLength, dotLength,
		grupstan, dropDownStyle, "C", "grupa_st", "grupa_st","grupa_st",
    	widocznosc, "Grupa stanowiskowa", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);
		// PORADNIA is the same dictionary A90 joins as poz1 for the printed time-of-day text, so
		// the choices match what the report shows.
		poradnia =@"
        			SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
        			FROM ka_slownik sl
        			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'PORADNIA' order by poz.kods
        		";
		WARS( "ComboBox", maxLength, numLength, dotLength,
		poradnia, dropDownStyle, "C", "pora_dnia", "pora_dnia","pora_dnia",
    	widocznosc, "Pora dnia", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);

		// TYTULSPOZ is the dictionary A90 joins as poz for the printed title, and the field
		// matches the stored code sp.rodzaj.
		tytul =@"
        			SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
        			FROM ka_slownik sl
        			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'TYTULSPOZ' order by poz.kods
        		";
		WARS( "ComboBox", maxLength, numLength, dotLength,
		tytul, dropDownStyle, "C", "rodzaj", "rodzaj", "rodzaj",
    	widocznosc, "Rodzaj", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);

		// The number and surname filters are plain text boxes that share the common maxLength of
		// 14.
		WARS( "TextBox", maxLength, numLength, dotLength,
			choiceList, dropDownStyle, maskEdit,
			"nr_prac", "nr_prac", "nr_prac",
			widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);
		WARS( "TextBox", maxLength, numLength, dotLength,
			choiceList, dropDownStyle, maskEdit,
			"nazwisko", "nazwisko", "nazwisko",
			widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);
		// The two-row union offers N for surname and E for number. The value lands in sort, which
		// A90 tests; leaving it empty gives the same order as E.
		WARS( "ComboBox", maxLength, numLength, dotLength,
			"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",
			1, "C",
			"sort", "", "",
			1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle,oper, equal, lessThen, greaterThen);
    		ComboRokMc( true);
    	} // A99

		// Definicje formatu druku i parametrów raportu
			public override void Init()
			{ // 2010-02-26
			// Columns are registered per row style in print order; each x style gets three columns
			// of 37X, 5X and 43X, differing only in alignment and in the true/false flag for x04.
			Rtf("x00","37X",Fonts.CourierNew10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X",Fonts.CourierNew10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","37X",Fonts.CourierNew10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X",Fonts.CourierNew10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","37X",Fonts.CourierNew10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X",Fonts.CourierNew10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X",Fonts.CourierNew10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","37X",Fonts.CourierNew10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X",Fonts.CourierNew10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X",Fonts.CourierNew10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","37X",Fonts.CourierNew10, Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X",Fonts.CourierNew10, Alignment.Left,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X",Fonts.CourierNew10, Alignment.Left,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			// The header styles use the same eleven widths as the detail styles,
			// 3+1+4+26+8+4+16+4+3+6+22 = 97, so header cells line up over data cells. A width
			// changed in one p style has to change in all of them.
			Rtf("p21","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","1X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","26X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","1X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","26X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p00 repeats the eleven widths in red.
			Rtf("p00","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","1X",Fonts.Arial8,Alignment.Left,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","26X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","3X",Fonts.Arial8,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// p01 is a group's first row: the name (26) and day (4) columns use Y instead of X,
			// the row number is right-aligned, the name left-aligned, and hours and minutes
			// right-aligned.
			Rtf("p01","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","1X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","26Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
		    	// P01 and P02 repeat the p01 and p02 column definitions unchanged under upper-case
		    	// keys; only their FormatRow and TopBorder arguments below differ.
		    	Rtf("P01","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","1X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","26Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","4Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// For p02, the first four columns pass false where p01 passes true; these cells fall
			// among the ones A01 leaves blank in continuation rows.
			Rtf("p02","3X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","1X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","26Y",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","3X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","1X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","4X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","26Y",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","4Y",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P02","22X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// size, scale
			Rozmiar( 0, 0 );
			Skala( 1, 100 ); // 100% font
			// Dwa wiersze druku
			SeparatorBeforeFirstColumn("x04",false);
			// Row-level settings use the same style keys as the Rtf calls. The p styles get
			// CourierNew12 here while their cells were defined with Arial8.
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
				TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
				BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
				BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
			FormatRow("p01",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("P01",0,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("P02",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
				// The 11 passed for the p styles and the 3 for the x styles equal each style's
				// column count.
				TopBorder("p01",0,11,0,4,KnownColor.Black);
				BottomBorder("p01",0,11,1,4,0,KnownColor.Black);
				TopBorder("P01",0,11,0,4,KnownColor.Black);
				BottomBorder("P01",0,11,1,4,0,KnownColor.Black);
				TopBorder("p02",0,11,0,4,KnownColor.Black);
				BottomBorder("p02",0,11,1,4,0,KnownColor.Black);
				TopBorder("P02",2,11,0,4,KnownColor.Black);
				BottomBorder("P02",0,11,1,4,0,KnownColor.Black);
				TopBorder("p21",0,11,2,2,KnownColor.Black);
				BottomBorder("p21",0,11,2,2,0,KnownColor.Black);
				TopBorder("p22",0,11,2,2,KnownColor.Black);
				BottomBorder("p22",0,11,2,2,0,KnownColor.Black);
			}
		}// End of class
	} // End of H1
