/*
 * Lists entries from ka_rcp with, for each one, the employee's number, name and department, the
 * reader and card numbers, date, time, status and the ang category in force on the chosen date.
 * A99 declares the selection fields, including a date bound to the rcpdata parameter and a sort
 * choice. A00 drives a run: it resets the counters, runs A90 to build and open the query and
 * Header with 91 to print the column captions, then passes the result to SqlSorti ordered on
 * column 10. A01 prints each row from t, and A02 clears lp so the next row opens a new employee
 * block. Init defines the row styles those printing calls name.
 */
using System.Linq;
using System.Drawing;

using QualaTro.Algor;
using QualaTro;

namespace QualaTro.Report.H1.HrRcp {
/// <summary>
/// The report steps are reached by number (90 for A90, 91 for A91), so renaming these methods must
/// match what RunAlgor and Header look up.
/// </summary>
public class ZESTRCP : ReportBase {

/// <summary>
/// Builds the report query in s1, fills its placeholders from sort and WarSelekt, and opens it with
/// the rcpdata parameter bound.
/// </summary>
public void A90() {
	// The inner join on ka_umowy and ka_perso drops entries without a contract or person. The LEFT
	// JOINs keep entries with no status or no engagement, leaving those columns null. max over
	// ARRAY[date text, kategoria] compares element by element, so it keeps the latest d_angazu not
	// later than :rcpdata, and the highest kategoria on a tie; ang[2] is then that category, since
	// PostgreSQL arrays start at 1. "WHERE true" lets a condition be spliced in front as "WHERE
	// cond AND true". Column order fixes the t indexes used in A01: t[10] is the sort key and
	// t[11] the category.
	this.s1 =
		@"
			SELECT
				per.nr_prac,
				per.nazwisko,
				per.imie,
				um.dzial,
				rcp.nr_czytnika,
				um.nr_rcp,
				rcp.data,
				to_char(rcp.czas, 'HH24:MI'::text),
				poz.kods,
				poz.opis,
				sortuj,
				ang[2]
			FROM ka_rcp rcp
			JOIN ka_umowy um ON um.id = rcp.id_ka_umowy
			JOIN ka_perso per ON per.id = um.id_ka_perso
			LEFT JOIN ka_slownik_poz poz ON poz.kods = rcp.status AND
				poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'STATUS')
                 LEFT JOIN ( SELECT id_ka_umowy, max( ARRAY[d_angazu::text,kategoria] ) as ang
                               FROM ka_angaze
                               where d_angazu::text <= :rcpdata::text
                               GROUP BY id_ka_umowy
                              ) ang ON ang.id_ka_umowy=um.id
			WHERE true
			ORDER BY sort, rcp.data, rcp.czas
			";

	// The sort key is text: the date followed by fixed-width fields, so it orders by date first.
	// Example: date 2024-03-05, nr_prac 42 and nazwisko Nowak give the date text followed by "42"
	// padded to 6 characters and "Nowak" padded to 60. Only "N" puts the name before the number;
	// empty, "E" and any other value give the number-first key.
	if (IsEmpty(this.sort)) this.s1 = Replace(this.s1, "sortuj", "rcp.data||rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");
	else if (this.sort == "E") this.s1 = Replace(this.s1, "sortuj", "rcp.data||rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");
	else if (this.sort == "N") this.s1 = Replace(this.s1, "sortuj", "rcp.data||rpad(per.nazwisko,60)||rpad(per.nr_prac::text,6)  as sort");
	else this.s1 = Replace(this.s1, "sortuj", "rcp.data||rpad(per.nr_prac::text,6)||rpad(per.nazwisko,60) as sort");

	// Without a date the category subquery would compare against an empty parameter, so it
	// defaults to DataNowD().
	if (IsEmpty(this.rcpdata)) this.rcpdata = this.DataNowD();

	// WarSelekt carries the conditions built from the selection fields and goes in front of the
	// "true" placeholder.
	if (this.WarSelekt != "") this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");

	if (true) {
		// The date is bound as a parameter rather than spliced into the text; the query casts it
		// to text to compare with d_angazu::text.
		SqlSetCommand(this.s1);
		SqlAddParameter("rcpdata", this.rcpdata);
		SqlOpenQuery(0);
	}
}

/// <summary>
/// Sets the page header options, runs the shared NAGLOWEK0 header, then prints two caption rows.
/// </summary>
public void A91() {
	this.raport_strona = true;
	this.raport_move = true;
	this.raport_nazwa = "RCP";
	this.raport_selekcja = true;
	this.raport_nazwa_rm1 = "";
	this.raport_nazwa_rm2 = "";
	this.RunAlgor("NAGLOWEK0", 0);
	// Ten captions, one for each column of the p01 and p02 rows. The empty second caption sits
	// over the category column.
	this.DruP(
				"p21",
				"Lp.",
				"",
				"Numer",
				"Nazwisko i imię",
				"Dział",
				"Nr  ",
				"Nr   ",
				"Data",
				"Czas",
				"Status"
			);
	// The second caption line finishes the two-line "Nr czyt" and "Nr karta" captions and leaves
	// the other columns blank.
	this.DruP(
				"p22",
				"   ",
				"",
				"     ",
				"               ",
				"     ",
				"czyt",
				"karta",
				"    ",
				"    ",
				"      "
		);
}

/// <summary>
/// The ColumnHide calls name the ten data columns p00 to p09 in the same order as the values A01
/// prints.
/// </summary>
public void A00() {
	this.ColumnHide("p00", "Lp", true);
	this.ColumnHide("p01", "Kategoria", true);
	this.ColumnHide("p02", "Numer", true);
	this.ColumnHide("p03", "Nazwisko i imię", true);
	this.ColumnHide("p04", "Dział", true);
	this.ColumnHide("p05", "Numer czytnika", true);
	this.ColumnHide("p06", "Numer karty", true);
	this.ColumnHide("p07", "Data", true);
	this.ColumnHide("p08", "Godzina", true);
	this.ColumnHide("p09", "Status", true);
	// lp counts rows within the current block and p numbers the blocks. Both must start at zero so
	// the first row prints as a block start numbered 1.
	this.lp = 0;
	this.p = 0;
	// selekcja stays raised only while the query and header run, and is cleared before the rows
	// are processed.
	this.selekcja = true;
	this.RunAlgor(this.raportShort, 90);
	this.Header(this.raportShort, 91);
	this.selekcja = false;
	// Column 10 is the computed sort key from A90, so the row order follows the sort choice.
	this.TOrder = this.Tabl(10);
	this.TKumul = this.Tabl(70, 0);
	this.SqlSorti("t", this.TOrder, this.TKumul);
}

/// <summary>
/// Prints one fetched row from t. The first row of a block prints the full line, and later rows
/// repeat only the entry columns.
/// </summary>
public void A01() {
	this.lp += 1;
	// lp is 1 only on the first row after A00 or A02 has cleared it. Example: three rows in one
	// block print one p01 row followed by two p02 rows.
	if (this.lp == 1) {
		this.p += 1;
		// Values in column order: block number, category t[11], nr_prac, surname and first name
		// joined, department, reader, card, date, time, then status code and description joined
		// with " - ".
		this.DruY(
				"p01",
				this.p,
				this.t[11],
				this.t[0],
				this.t[1] + " " + this.t[2],
				this.t[3],
				this.t[4],
				this.t[5],
				this.t[6],
				this.t[7],
				this.t[8] + " - " + this.t[9]
			);
	}
	else {
		// The five empty values blank the block number, category, number, name and department, so
		// they appear only once per block.
		this.DruY(
				"p02",
				"",
				"",
				"",
				"",
				"",
				this.t[4],
				this.t[5],
				this.t[6],
				this.t[7],
				this.t[8] + " - " + this.t[9]
			);
	}
}

/// <summary>
/// Clearing lp makes the next A01 call print a full p01 row with the next block number.
/// </summary>
public void A02() {
	this.lp = 0;
}

/// <summary>
/// Declares the selection fields. Each WARS call takes the control type, lengths, choice query,
/// field names, visibility, caption, colours and the default and comparison values. The fields set
/// first are shared by the calls that follow.
/// </summary>
public void A99() {
	this.choiceList = "";
	this.dropDownStyle = 0;
	this.maskEdit = "";
	this.widocznosc = 3;
	this.varName = "sli";
	this.fieldName = "indek";
	this.parName = "kkk";
	this.maxLength = 14;
	this.numLength = 10;
	this.dotLength = 0;
	this.foreColor = "0;0;0";
	this.backColor1 = "230;232;222";
	this.backColor2 = "237;235;224";
	this.gradientStyle = 0;
	this.oper = "";
	this.equal = "";
	this.lessThen = "";
	this.greaterThen = "";

	// The choice query returns v as the stored value and k as the displayed text, ordered by the
	// displayed text.
	this.kat =
		$@"
		SELECT wartosc AS v, opis AS k
		FROM iksys.sl_literalny
		WHERE kods= 'KATEGORIA'
		ORDER BY k
	";

	// The category choice filters on ang[2], the category computed in A90's subquery.
	this.WARS(
			"ComboBox",
			this.maxLength,
			this.numLength,
			this.dotLength,
			this.kat,
			this.dropDownStyle,
			"C",
			"ang[2]",
			"ang[2]",
			"ang[2]", this.widocznosc, "Kategoria ", 
			this.foreColor,
			this.backColor1,
			this.backColor2,
			this.gradientStyle,
			this.oper,
			this.equal,
			this.lessThen,
			this.greaterThen
			);

	// The default date comes from the database server's current date, formatted as yyyy-MM-dd and
	// passed as the calendar's default value.
	this.SqlSetCommand(" SELECT now()::date ", 0);
	this.SqlOpenQuery(0);
	this.TDat = this.ReadSelect(0);
	this.dd = Format(this.TDat[0], "yyyy-MM-dd");
    // The third name is rcpdata, the same name as the query parameter and field A90 reads. The
    // first two names point at rcp.data.
    this.WARS(
			"MonthCalendar",
			this.maxLength,
			this.numLength,
			this.dotLength,
			this.choiceList,
			this.dropDownStyle,
			this.maskEdit,
			"rcp.data",
			"rcp.data",
			"rcpdata",
			this.widocznosc,
			"Data ", 
			this.foreColor,
			this.backColor1,
			this.backColor2,
			this.gradientStyle,
			this.oper,
			this.dd,
			this.lessThen,
			this.greaterThen
			);

	// In PostgreSQL, DISTINCT ON (poz.kods) keeps one row per code and needs the ORDER BY to begin
	// with poz.kods.
	this.dz =
		$@"
		SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
		FROM ka_slownik sl
		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' order by poz.kods
	";

	// Department choice filtering on the dzial column.
	this.WARS(
			"ComboBox",
			this.maxLength,
			this.numLength,
			this.dotLength,
			this.dz,
			this.dropDownStyle,
			"C",
			"dzial",
			"dzial",
			"dzial",
			this.widocznosc,
			"Dział ", 
			this.foreColor,
			this.backColor1,
			this.backColor2,
			this.gradientStyle,
			this.oper,
			this.equal,
			this.lessThen,
			this.greaterThen
			);

	// Same one-row-per-code pattern, over the GRUPSTAN dictionary.
	this.grupstan =
	$@"
			SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
			FROM ka_slownik sl
			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN' order by poz.kods
		";

	this.WARS(
			"ComboBox",
			this.maxLength,
			this.numLength,
			this.dotLength,
			this.grupstan,
			this.dropDownStyle,
			"C",
			"grupa_st",
			"grupa_st",
			"grupa_st",
			this.widocznosc,
			"Grupa stanowiskowa", 
			this.foreColor,
			this.backColor1,
			this.backColor2,
			this.gradientStyle,
			this.oper,
			this.equal,
			this.lessThen,
			this.greaterThen
			);

	// Free-text filters on the employee number, and in the next call on the surname.
	this.WARS(
			"TextBox",
			this.maxLength,
			this.numLength,
			this.dotLength,
			this.choiceList,
			this.dropDownStyle,
			this.maskEdit,
			"nr_prac",
			"nr_prac",
			"nr_prac",
			this.widocznosc,
			"Numer ewidencyjny", 
			this.foreColor,
			this.backColor1,
			this.backColor2,
			this.gradientStyle,
			this.oper,
			this.equal,
			this.lessThen,
			this.greaterThen
			);

	this.WARS(
			"TextBox",
			this.maxLength,
			this.numLength,
			this.dotLength,
			this.choiceList,
			this.dropDownStyle,
			this.maskEdit,
			"nazwisko",
			"nazwisko",
			"nazwisko",
			this.widocznosc,
			"Nazwisko", 
			this.foreColor,
			this.backColor1,
			this.backColor2,
			this.gradientStyle,
			this.oper,
			this.equal,
			this.lessThen,
			this.greaterThen
			);

	// The sort choice offers N (name first) and E (number first), matching the branches in A90. It
	// uses dropDownStyle 1 and visibility 1, and its second and third names are empty.
	this.WARS(
			"ComboBox",
			this.maxLength,
			this.numLength,
			this.dotLength,
			"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",
			1,
			"C",
			"sort",
			"",
			"",
			1,"Sort danych", 
			this.foreColor,
			this.backColor1,
			this.backColor2,
			this.gradientStyle,
			this.oper,
			this.equal,
			this.lessThen,
			this.greaterThen
			);
}

/// <summary>
/// Declares the column layouts and row formatting for each row style printed by the report and
/// header.
/// </summary>
public override void Init() {

	// The x00 to x04 styles each have three columns with widths 37, 5 and 43.
	this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.LM, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.LM, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.LM, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.LB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.LB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.LB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.LB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.LM, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.LB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.RB, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RB, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.LM, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.LM, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	// Caption widths 3, 1, 5, 26, 7, 4, 13, 9, 6 and 22 line up with the data columns defined
	// below, in the same order.
	this.Rtf("p21", "3X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "1X", Fonts.Arial8, Alignment.LB, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "5X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "26X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "7X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "4X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "13X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "9X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "6X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p21", "22X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "3X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "1X", Fonts.Arial8, Alignment.LB, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "5X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "26X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "7X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "4X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "13X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "9X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "6X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p22", "22X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	// The data styles use 26Y for the name column and a date format in the eighth column where the
	// caption rows use 9X.
	this.Rtf("p00", "3X", Fonts.Arial8, Alignment.RB, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "1X", Fonts.Arial8, Alignment.LM, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "5X", Fonts.Arial8, Alignment.LM, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "26Y", Fonts.Arial8, Alignment.LB, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "7X", Fonts.Arial8, Alignment.LM, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "4X", Fonts.Arial8, Alignment.LB, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "13X", Fonts.Arial8, Alignment.LB, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.LM, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "6X", Fonts.Arial8, Alignment.LM, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p00", "22X", Fonts.Arial8, Alignment.LB, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
	this.Rtf("p01", "3X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "1X", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "5X", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "26Y", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "7X", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "4X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "13X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "6X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p01", "22X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "3X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "1X", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "5X", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "26Y", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "7X", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "4X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "13X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "6X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P01", "22X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	// In p02 the first four columns differ from p01 in the fifth argument, for the columns A01
	// leaves blank on continuation rows.
	this.Rtf("p02", "3X", Fonts.Arial8, Alignment.RB, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "1X", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "5X", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "26Y", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "7X", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "4X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "13X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "6X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("p02", "22X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "3X", Fonts.Arial8, Alignment.RB, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "1X", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "5X", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "26Y", Fonts.Arial8, Alignment.LM, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "7X", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "4X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "13X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.LM, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "6X", Fonts.Arial8, Alignment.RB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	this.Rtf("P02", "22X", Fonts.Arial8, Alignment.LB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	// The row-level formatting below sets padding, font and colour per style, and the borders for
	// the x, p and P rows.
	this.Rozmiar(0, 0);
	this.Skala(1, 100);
	this.SeparatorBeforeFirstColumn("x04", false);
	this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
	this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
	this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
	this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
	this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
	this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
	this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
	this.FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
	this.FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
	this.FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
	this.FormatRow("P02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
	this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
	this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
	// Each data and caption style gets both a top and a bottom border. P02 differs from p02 only
	// in the first top-border argument.
	this.TopBorder("p01", 0, 10, 0, 4, KnownColor.Black);
	this.BottomBorder("p01", 0, 10, 1, 4, 0, KnownColor.Black);
	this.TopBorder("P01", 0, 10, 0, 4, KnownColor.Black);
	this.BottomBorder("P01", 0, 10, 1, 4, 0, KnownColor.Black);
	this.TopBorder("p02", 0, 10, 0, 4, KnownColor.Black);
	this.BottomBorder("p02", 0, 10, 1, 4, 0, KnownColor.Black);
	this.TopBorder("P02", 2, 10, 0, 4, KnownColor.Black);
	this.BottomBorder("P02", 0, 10, 1, 4, 0, KnownColor.Black);
	this.TopBorder("p21", 0, 10, 2, 2, KnownColor.Black);
	this.BottomBorder("p21", 0, 10, 2, 2, 0, KnownColor.Black);
	this.TopBorder("p22", 0, 10, 2, 2, KnownColor.Black);
	this.BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
}

}

}
