/*
 * Builds a report of employees' schooling records, one printed row per school record joined to its
 * employee and to the employee's education entry from a dictionary table. A99 declares the
 * selection parameters, Init defines row styles and page layout, and A00 drives a run. A00
 * normalizes the wrap flag, hides columns and resets counters. It then runs step 90, which builds
 * and opens the SQL in A90, and header step 91, which prints the headings in A91. A01 prints each
 * row and uses lp to show the ordinal and name only on a group's first row. A02 zeroes lp so the
 * next A01 call begins a new group.
 */
using System.Drawing;
using QualaTro.Report;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrSzkoly {
    /// <summary>
    /// Keeps its state in fields set by the base class and by the parameters declared in A99, such
    /// as sort, zawijaj, WarSelekt, p, lp and s1. Its methods share that state, so the order in
    /// which they run matters.
    /// </summary>
    public class ZESTSZK: ReportBase {


		/// <summary>
		/// Assembles the query text in s1 by replacing placeholders, then hands it to SqlSetCommand
		/// and opens it.
		/// </summary>
		public void A90() {
			// JOIN keeps only school rows whose employee exists. LEFT JOIN keeps them even without
			// a dictionary match, leaving opis null. "WHERE true" gives a fixed anchor for
			// appending a condition, and ORDER BY refers to the alias that replaces sortuj.
			s1 = @"
        	SELECT
             	 nazwisko,
        		 imie,
        	     tytul,
             	 nazwa,
        	     wydzial,
             	 spec,
        	     roku,
             	 kierunek,
        		 poz.opis,
        		 sortuj,
        		 per.nr_prac
        	FROM ka_szkoly szk
        	JOIN ka_perso per ON per.id = szk.id_ka_perso
            LEFT JOIN ka_slownik_poz poz ON poz.kods = per.wyksztalcenie AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYKSZTALC')
        	WHERE true
        	ORDER BY sort
        		";
			// The placeholder sortuj becomes a fixed-width key built with PostgreSQL rpad, which
			// pads with spaces and cuts longer values. With sort empty or "E", nr_prac 42 and
			// surname Nowak, the key is "42" padded to 6 characters followed by "Nowak" padded to
			// 60, so rows order by number first. "N" and any other value put the surname first.
			if (IsEmpty(sort)) 
				s1=Replace(s1, @"sortuj","rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");
			else if (sort=="E")
				s1=Replace(s1, @"sortuj","rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");
			else if (sort=="N")
				s1=Replace(s1, @"sortuj","rpad(per.nazwisko,60)||rpad(per.nr_prac::text,6)  as sort");
			else 
				s1=Replace(s1, @"sortuj","rpad(per.nazwisko,60)||rpad(per.nr_prac::text,6)  as sort");
			// A non-empty WarSelekt is spliced in front of the existing true, giving "WHERE
			// <condition> AND true". An empty one leaves the query unfiltered.
			if (WarSelekt!="" ) s1=Replace(s1, @"WHERE", "WHERE "+WarSelekt+" AND ");
			// Setting the command must come before opening it, because SqlOpenQuery runs whatever
			// text was last set.
			SqlSetCommand(s1);
			SqlOpenQuery();
		}

		/// <summary>
		/// Sets the report flags and title, runs the NAGLOWEK1 algorithm, then prints two heading
		/// rows.
		/// </summary>
		public void A91() {
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Dane o wykształceniu";
			raport_selekcja = true;
			raport_nazwa_rm1= "";
			raport_nazwa_rm2= "";
			RunAlgor("NAGLOWEK1");
			// The first element names the row style and the other eight are cells. The count
			// matches the eight Rtf column entries defined for p21 in Init.
			DruP(new string[] {"p21", "Lp.",           "Nazwisko i imię",   "Tytuł",   "Nazwa szkoły",   "Wydział",   "Specjalność",       "Rok",   "Kierunek"});
			// A second heading row with blank cells in the p22 style. It also has eight cells,
			// matching p22's eight column entries.
			DruP(new string[] {"p22", "   ",           "               ",   "     ",   "            ",   "       ",    "           ",       "   ",     "        "});
		}


		/// <summary>
		/// Run setup: prepares flags and counters, runs the query and header steps, then calls
		/// SqlSorti with two freshly built tables.
		/// </summary>
		public void A00() {
			// Replaces an unset wrap flag with false, because A01 tests zawijaj as a boolean on
			// every row.
			zawijaj = (IsEmpty(zawijaj)) ? false : zawijaj;

			// Registers eight columns, p00 to p07, with their captions, in the same order as the
			// printed cells.
			ColumnHide( "p00", "Lp"           , true);
			ColumnHide( "p01", "Nazwisko i imię", true);
			ColumnHide( "p02", "Tytuł"          , true);
			ColumnHide( "p03", "Nazwa szkoły"   , true);
			ColumnHide( "p04", "Wydział"        , true);
			ColumnHide( "p05", "Specjalność"    , true);
		    ColumnHide( "p06", "Rok"            , true);
		    ColumnHide( "p07", "Kierunek"       , true);
			// p is the running ordinal printed in the first cell, and lp counts rows inside the
			// current group. Both start at zero for each run.
			p = 0;
			lp= 0;
			// selekcja is true only while steps 90 and 91 run and is switched off before the sort
			// call.
			selekcja = true;
			// Step 90 corresponds to A90 (query) and step 91 to A91 (headings). The query is
			// therefore set up before the headings are printed.
			RunAlgor(raportShort,90);
			Header(raportShort, 91);
			selekcja = false;
			TOrder = Tabl(9);
			TKumul = Tabl(60,0);
			SqlSorti("t", TOrder, TKumul);
		}

		/// <summary>
		/// Prints one row. lp tells the first row of a group apart from the rows that follow it.
		/// </summary>
		public void A01() {

			// With lp at zero after A00 or A02, this increment makes it 1, and the branch below
			// treats the row as the group's first.
			lp = lp+1;
			if (lp==1) {
				// p increases only on a group's first row. For example, a person with three school
				// rows takes ordinal 1 once, and the next person takes 2.
				p = p+1;
				if (zawijaj) {
					// The first two elements of t are joined with a space into one name cell,
					// followed by six more cells. With the ordinal that gives eight cells,
					// matching the p01 style. DruY is chosen when wrapping is on, DruP otherwise.
					DruY( "p01", p, t[0]+" "+t[1], t[2], t[3], t[4], t[5], t[6], t[7]);
				} else {
					DruP( "p01", p, t[0]+" "+t[1], t[2], t[3], t[4], t[5], t[6], t[7]);
				}
			}
			else {
				// Follow-up rows in the same group leave the ordinal and name cells empty, so
				// those two cells appear only once per group.
				if (zawijaj) {
					DruY( "p02", "", "", t[2], t[3], t[4], t[5], t[6], t[7]);
				} else {
					DruP( "p02", "", "", t[2], t[3], t[4], t[5], t[6], t[7]);
				}
			}
		}
		/// <summary>
		/// Resetting lp makes the next A01 call take the first-row branch, so it prints a new
		/// ordinal and the name.
		/// </summary>
		public void A02() {

			lp = 0;
		}
		/// <summary>
		/// Declares the run's parameters through WARS. The shared fields set first serve as default
		/// arguments for every call that does not override them.
		/// </summary>
		public void A99() {
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 14;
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
			// Declares the number filter. The name nr_prac is passed three times and widocznosc is
			// 3, while maxLength 14 and numLength 10 apply to these text boxes.
			WARS("TextBox"   , maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"nr_prac",@"nr_prac",@"nr_prac",widocznosc,@"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox"   , maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"nazwisko",@"nazwisko",@"nazwisko",widocznosc,@"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Sort combo whose values 'N' and 'E' are exactly the two codes tested in A90. It
			// passes empty field names and 1 for visibility and drop-down style, unlike the text
			// boxes.
			WARS("ComboBox"  , maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, @"sort","","",1,@"Sort danych",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Status combo with values P and A. The equal argument is "Aktywni" and oper is empty.
			WARS("ComboBox"  , maxLength, numLength, dotLength, "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k", dropDownStyle, maskEdit, @"prac",@"prac",@"prac",1,@"Status pracownika P Aktywni/A Archiwum",foreColor,backColor1,backColor2,gradientStyle,@"","Aktywni",lessThen,greaterThen);
			// Checkbox that feeds zawijaj, which A00 normalizes and A01 reads to choose between
			// DruY and DruP. Its oper is "=" and its equal value is 1.
			WARS("CheckBox"  , maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"zawijaj",@"",@"",1,@"Zawijaj tekst",foreColor,backColor1,backColor2,gradientStyle,@"=",1,lessThen,greaterThen);
		}

	    /// <summary>
	    /// Declares the row styles used by the print calls, then sets page size, orientation,
	    /// scale, row spacing and borders.
	    /// </summary>
	    public override void Init() {
	        // The x00 to x04 styles have three columns of widths 37, 5 and 43 in Courier New 10
	        // and differ in alignment. x04 also passes false where the others pass true.
	        Rtf("x00","37X",Fonts.CourierNew10, Alignment.Left   , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x00",  "5X",Fonts.CourierNew10, Alignment.Left   , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x00","43X",Fonts.CourierNew10, Alignment.Left   , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x01","37X",Fonts.CourierNew10, Alignment.Center , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x01",  "5X",Fonts.CourierNew10, Alignment.Center , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x01","43X",Fonts.CourierNew10, Alignment.Center , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x02","37X",Fonts.CourierNew10, Alignment.Right  , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x02",  "5X",Fonts.CourierNew10, Alignment.Center , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x02","43X",Fonts.CourierNew10, Alignment.Left   , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x03","37X",Fonts.CourierNew10, Alignment.Right  , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x03",  "5X",Fonts.CourierNew10, Alignment.Center , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x03","43X",Fonts.CourierNew10, Alignment.Right  , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x04","37X",Fonts.CourierNew10, Alignment.Right  , false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x04",  "5X",Fonts.CourierNew10, Alignment.Left   , false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        Rtf("x04","43X",Fonts.CourierNew10, Alignment.Left   , false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	        // The heading styles p21 and p22 have eight centered Arial 8 columns of widths 3, 31,
	        // 11, 38, 23, 16, 4 and 16, one per heading cell.
	        Rtf("p21","3X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p21","31X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p21","11X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p21","38X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p21","23X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p21","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p21","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p21","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","3X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","31X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","11X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","38X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","23X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p22","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        // p00 and P00 share the same eight widths in red. Their first column is right-aligned
	        // and the name and school columns are left-aligned.
	        Rtf("p00","3X",Fonts.Arial8      , Alignment.Right  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("p00","31X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("p00","11X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("p00","38X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("p00","23X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("p00","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("p00","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("p00","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","3X",Fonts.Arial8      , Alignment.Right  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","31X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","11X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","38X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","23X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        Rtf("P00","16X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
	        // p01 is the style of a group's first row. The name and year columns use X codes and
	        // the text columns use Y codes, with the last column 17 wide. DruY and DruP receive
	        // these same styles.
	        Rtf("p01","3X",Fonts.Arial8      , Alignment.Right  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p01","31X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p01","11Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p01","38Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p01","23Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p01","16Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p01","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p01","17Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","3X",Fonts.Arial8      , Alignment.Right  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","31X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","11Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","38Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","23Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","16Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P01","17Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        // p02 repeats p01's layout for follow-up rows, except that its first column passes
	        // false, whereas p01 passes true.
	        Rtf("p02","3X",Fonts.Arial8      , Alignment.Right  , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p02","31X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p02","11Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p02","38Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p02","23Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p02","16Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p02","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("p02","17Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","3X",Fonts.Arial8      , Alignment.Right  , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","31X",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","11Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","38Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","23Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","16Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","4X",Fonts.Arial8      , Alignment.Center , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        Rtf("P02","17Y",Fonts.Arial8      , Alignment.Left   , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
	        // The page setup calls come after all column definitions and before the per-row
	        // formatting below.
	        Rozmiar(0, 0);
	        Orientacja(true);
	        Skala(1,100);
	        SeparatorBeforeFirstColumn( "x04", false);
	        // FormatRow takes a style name, five numeric values, a font and a color. The x styles
	        // use Courier New 10, while the data and heading rows use Courier New 12.
	        FormatRow("x01",+4,0,5,4,2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
	        TopBorder("x01",  0, 3,+1,4, KnownColor.DarkSlateGray);
	        BottomBorder("x01",0,3,+1,2,0, KnownColor.DarkSlateGray);
	        FormatRow("x02",  0,0,5,0,0, Fonts.CourierNew10,KnownColor.DarkSlateGray);
	        FormatRow("x03",  0,0,5,0,0, Fonts.CourierNew10,KnownColor.DarkSlateGray);
	        FormatRow("x04",  1,0,5,0,2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
	        BottomBorder("x04",0,3,+1,2,0, KnownColor.DarkSlateGray);
	        // The lowercase and uppercase data styles differ here only in the first numeric
	        // argument, 1 versus 0.
	        FormatRow("p01",  1,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
	        FormatRow("P01",  0,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
	        FormatRow("p02",  1,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
	        FormatRow("P02",  0,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
	        FormatRow("p21",  +2,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
	        FormatRow("p22",  +1,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
	        // Every data and heading style gets both a top and a bottom border spanning the same
	        // range, 0 to 8. P02's top border uses +2 where the others pass 0.
	        TopBorder("p01", 0, 8, 0,+4, KnownColor.Black);
	        BottomBorder("p01", 0, 8, 1,+4, 0, KnownColor.Black); 
	        TopBorder("P01", 0, 8, 0,+4, KnownColor.Black); 
	        BottomBorder("P01", 0, 8, 1,+4, 0, KnownColor.Black); 
	        TopBorder("p02", 0, 8, 0,+4, KnownColor.Black); 
	        BottomBorder("p02", 0, 8, 1,+4, 0, KnownColor.Black); 
	        TopBorder("P02",+2, 8, 0,+4, KnownColor.Black); 
	        BottomBorder("P02", 0, 8, 1,+4, 0, KnownColor.Black); 
	        TopBorder("p21", 0, 8, 2,+2, KnownColor.Black); 
	        BottomBorder("p21", 0, 8, 2,+2, 0, KnownColor.Black); 
	        TopBorder("p22", 0, 8, 2,+2, KnownColor.Black); 
	        BottomBorder("p22", 0, 8, 2,+2, 0, KnownColor.Black); 

	    }
    }
}
