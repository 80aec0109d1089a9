/*
 * Produces a printed list of leave records for the chosen year that carry a remark (uwagi). Each
 * record gets one numbered line with employee number, name, hire date, department, absence code,
 * type and remark. A99 declares the user's filter fields, including a sort choice and a year
 * combo. A00 resets the row counter and passes 90 and 91 to RunAlgor and Header; those numbers
 * match A90, which builds and opens the query, and A91, which sets the title and prints the two
 * header rows. A00 then calls SqlSorti on the result table t, A01 prints a row of t through the
 * p01 style, and Init defines the widths, fonts and borders of every row style. The query columns,
 * the t indexes in A01, the eight header labels, the eight ColumnHide entries and the eight-column
 * Rtf styles have to stay in step.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrNieobecnosci
{
	/// <summary>
	/// Declares no fields of its own: s1, sort, WarSelekt, rokKalc, lp, t, TOrder, TKumul and the
	/// raport_ and WARS variables below all come from ReportBase.
	/// </summary>
	public class URLOPYUW : ReportBase
	{



		/// <summary>
		/// Builds the query text in s1 in three steps and then opens it: pick the sort expression,
		/// splice in the user's selection, bind the year. The trailing computed column is named
		/// sort, and ORDER BY sort orders by it.
		/// </summary>
		public void A90()
		{
			// The word sortuj in the select list is a placeholder that one of the branches below
			// replaces with a named sort expression. Only rows of year :_rok with a non-null
			// remark are kept.
			s1 = @"
			SELECT
					nr_prac,
					nazwisko,
					imie,
					d_start,
					um.dzial,
					kuide,
					rodzaj,
					uwagi,
					rok_w,
					mc_w,
					um.d_start,
					sortuj
			FROM ka_urlopy url
			JOIN ka_umowy um ON um.id = url.id_ka_umowy
			JOIN ka_perso per ON per.id = um.id_ka_perso
			WHERE rok_w = :_rok and uwagi is not null
			ORDER BY sort
				";

			// Each key joins fixed-width pieces so that string comparison orders by the first
			// piece, then by the next. rpad fills the text to 40 or 6 characters on the right, and
			// lpad fills the contract id to 10 on the left, so id 9 becomes nine spaces plus 9 and
			// id 12 becomes eight spaces plus 12. An empty value and E put the employee number
			// first, N puts the surname first, and any other value (the combo offers D) puts the
			// department first.
			if (IsEmpty(sort))
				s1 = Replace(s1, "sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_start::text||rpad(dzial,6) as sort");
			else if (sort == "E")
				s1 = Replace(s1, "sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_start::text||rpad(dzial,6) as sort");
			else if (sort == "N")
				s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_start::text||rpad(dzial,6) as sort");
			else
				s1 = Replace(s1, "sortuj", "rpad(dzial,6)||rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_start as sort");

			// A non-empty WarSelekt is placed right after WHERE and joined with AND, so it adds to
			// the year and remark conditions instead of replacing them. It is concatenated into
			// the SQL text; only the year goes in as a parameter.
			if (WarSelekt != "")
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

			SqlSetCommand(s1);
			// The year is bound as a short under the name _rok, matching :_rok in the WHERE
			// clause; the command must be set first, as on the line above.
			SqlAddParameterT<short>("_rok", rokKalc);

			SqlOpenQuery(0, null);
		}

		/// <summary>
		/// Sets the report options and a title that includes rokKalc, runs NAGLOWEK0, then prints
		/// the two-line column header. The eight labels in p21 and p22 line up with the eight
		/// column widths Init gives those styles. p22 holds only the second word of the date
		/// heading, under its column.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Kartoteka urlopowa - uwagi w roku " + rokKalc.ToString();
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";

			RunAlgor("NAGLOWEK0", 0);
			DruP("p21", "Lp.", "Numer", "Nazwisko i imię", "Data     ", "Dział", "Kod", "Rodzaj", "Uwagi");
			DruP("p22", "   ", "     ", "               ", "przyjęcia", "     ", "   ", "      ", "     ");
		}

		/// <summary>
		/// Order matters here. lp is zeroed before any A01 row. selekcja is true only around the
		/// calls with 90 and 91 and is set back to false afterwards. SqlSorti on t runs only after
		/// those calls.
		/// </summary>
		public void A00()
		{
			// The eight names given for p00 to p07 match the eight header columns printed in A91.
			ColumnHide("p00", "Lp", true);
			ColumnHide("p01", "Numer", true);
			ColumnHide("p02", "Nazwisko i imię", true);
			ColumnHide("p03", "Data przyjęcia", true);
			ColumnHide("p04", "Dział", true);
			ColumnHide("p05", "Kod", true);
			ColumnHide("p06", "Rodzaj", true);
			ColumnHide("p07", "Uwagi", true);
			lp = 0;

			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja = false;

			TOrder = Tabl(11);
			TKumul = Tabl(56, 0);
			SqlSorti("t", TOrder, TKumul);

		}

		/// <summary>
		/// Advances the running number first, so the first row prints 1. Values are read from t by
		/// position in the order A90 selects them: number, surname and first name joined with a
		/// space, hire date, department, code, type, remark. Adding or reordering a selected column
		/// in A90 shifts these indexes.
		/// </summary>
		public void A01()
		{
			lp = lp + 1;
			DruY("p01", lp, t[0], t[1] + " " + t[2], t[3], t[4], t[5], t[6], t[7]);
		}

		/// <summary>
		/// Declares the filter and option fields through WARS. The shared variables set first are
		/// passed to every call, and some calls override them with literals. Dział and the sort
		/// combo pass dropDownStyle 1; Dział, the sort combo, the status combo and the checkbox
		/// pass visibility 1.
		/// </summary>
		public void A99()
		{

			choiceList = @"";
			dropDownStyle = 0;
			maskEdit = @"";
			widocznosc = 3;
			varName = @"sli";
			fieldName = @"indek";
			parName = @"kkk";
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


			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "dzial", "dzial", "dzial", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			// The sort combo offers N, E and D, the values the sort branches in A90 compare
			// against. Its field and parameter names are empty.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k", 1, "C", "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "uwagi", "uwagi", "uwagi", widocznosc, "Uwagi", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// The code list is read from ka_kcslow rows with status false and kart_url set, shown
			// as code, dash, description, ordered by code.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select kuide as v, kuide ||' - '|| kuop2 as k from ka_kcslow where status = false and kart_url order by kuide", dropDownStyle, "C", "kuide", "kuide", "kuide", widocznosc, "Kod nieobecności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The employee status combo offers P for active and A for archive, with P passed in
			// the equal slot.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, "C", "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

			// The field expression yields true when um.d_end is set and uses the um alias that
			// A90's query defines, so renaming that alias in A90 leaves this expression without
			// its table.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "zwolnienie", "case when um.d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);


			ComboRok(true);
		}


		/// <summary>
		/// Each Rtf call adds one column, with width code, font, alignment and colours, to the
		/// named row style. The order of calls is the column order. The x00 to x04 styles have
		/// three columns (37, 5, 43). The p and P styles have eight (3, 6, 32, 9, 6, 7, 7, 28, 98
		/// in total), so header and data rows line up, and a width changed in one eight-column
		/// style has to change in the others too.
		/// </summary>
		public override void Init()
		{
			// druk FONTOW  ///////////////////////////////////////////////////////////////////////////////////
			Rtf("x00", "37X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


			Rtf("x01", "37X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


			Rtf("x02", "37X", Fonts.CourierNew9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			Rtf("x03", "37X", Fonts.CourierNew9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


			Rtf("x04", "37X", Fonts.CourierNew9, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew9, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew9, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


			Rtf("p21", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "32X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "28X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p22", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "32X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "28X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p00", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "32X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "28X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// P00 repeats p00's eight red centred columns under its own name.
			Rtf("P00", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "32X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "28X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

			Rtf("p01", "3X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "32X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fourth column of p01 and P01 takes a date format in place of a width; A01 prints
			// the hire date there.
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01's last column uses 28Y where P01 uses 28X. This is the remark column that A01
			// prints through p01.
			Rtf("p01", "28Y", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("P01", "3X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "32X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "28X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// druk FORMATOW <Fra index> od tej ramki formatuje nastepne
			Rozmiar(0, 0); // drukarka  0-LP wydruk,422595-A4,142662-ramka d.l.PODGLAD
			// 1 -LP,6 - A4 420595 pror Arial     7 - A4 420595 proc Arial 
			// 2 -LP,7 - A4 420595 pror Courier   8 - A4 420595 proc Courier
			// 3 -LP,9 - A4 423595 pror Courier   10- A4 423595 proc Courier  
			// 4 -LP,11- A4 423595 pror Arial     12- A4 423595 proc Arial
			Skala(1, 100); //            procentowo 100 =100%  

			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			// Data rows p01 and P01 and header rows p21 and p22 are all set to CourierNew12 in
			// black and get a top and a bottom border below. p21 and p22 pass 2 where p01 and P01
			// pass 0 in the third border argument.
			FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black); 
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black); 
			 
			  TopBorder("p01", 0, 8, 0, 2, KnownColor.Black);
			  BottomBorder("p01", 0, 8, 0, 2, 0, KnownColor.Black);
			  TopBorder("P01", 0, 8, 0, 2, KnownColor.Black);
			  BottomBorder("P01", 0, 8, 0, 2, 0, KnownColor.Black);
			  
			   TopBorder("p21", 0, 8, 2, 2, KnownColor.Black);
			   BottomBorder("p21", 0, 8, 2, 2, 0, KnownColor.Black);
			   TopBorder("p22", 0, 8, 2, 2, KnownColor.Black);
			   BottomBorder("p22", 0, 8, 2, 2, 0, KnownColor.Black);
		}


	}  // koniec klasy








}  //end of namespace
