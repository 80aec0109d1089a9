/*
 * Builds a report of warehouse reservations from mg.v_rezerwacje, with warehouse, index, name,
 * unit, quantity, price, date, project and a readable location for each row. A00 runs the flow: it
 * sets column visibility, turns selekcja on, and calls RunAlgor with 90 and Header with 91,
 * numbers that match A90 (query) and A91 (page header). It then sorts the fetched rows into the
 * shared array t through SqlSorti. A01 prints one data row from t and A02 prints a blank row. A99
 * registers the filter fields the user can choose. A90 merges the resulting WarSelekt condition
 * into its SQL, and Init declares the styles for every row key these methods print.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgRezerwacje
{
	/// <summary>
	/// Every field used here (s1, WarSelekt, t, lp, selekcja and the filter settings) comes from
	/// ReportBase, so the methods talk to each other only through that inherited state.
	/// </summary>
	public class MGREZERWACJA : ReportBase
	{
		/// <summary>
		/// Builds the report query in s1, merges in the user's filter, and opens it. The SQL
		/// aliases r and lok must stay as they are, because the filters registered in A99 refer to
		/// r.indek, r.nazwa, r.data, r.projekt, r.status and lok.id.
		/// </summary>
		public void A90()
		{
			// The sort column repeats magazyn so rows can be grouped by warehouse. Location falls
			// back in two steps: a non-empty miejsce gives "miejsce - opis", or just miejsce when
			// opis is null, because ' - '||null is null and coalesce turns it into ''. Otherwise
			// regal-sektor-polka is built with empty strings for nulls, so regal 'A', sektor null,
			// polka '3' gives 'A--3'. The left joins keep reservations that have no slot or
			// location, and those rows show '--'.
			s1 = "\r\n            \t\tselect r.magazyn as sort,\r\n            \t\t\t  r.magazyn,\r\n            \t\t\t  r.indek,\r\n            \t\t\t  r.nazwa,\r\n            \t\t\t  r.jmiar,\r\n            \t\t\t  r.ilosc,\r\n            \t\t\t  r.cena0,\r\n            \t\t\t  r.data,\r\n            \t\t\t  r.projekt,\r\n            \t\t \t  case when coalesce(lok.miejsce,'')<>'' then (lok.miejsce ||coalesce(' - '||lok.opis,'')) else coalesce(lok.regal,'')||'-'||coalesce(lok.sektor,'')||'-'||coalesce(lok.polka,'')  end as lokalizacja\r\n            \t\t\tfrom mg.v_rezerwacje r\r\n            \t\t\tleft join mg_slin s on s.id=r.id_mg_slin\r\n            \t\t\tleft join mg_lokalizacja  lok on lok.id=s.id_mg_lokalizacja\r\n            \t\t\tWHERE true\r\n            \t\t\torder by r.magazyn,r.projekt,r.indek\r\n            \t\t\t";
			// "WHERE true" lets a condition be added without working out whether another clause
			// follows. With WarSelekt "r.indek='X'", the text becomes "WHERE r.indek='X' AND
			// true". When WarSelekt is empty, true lets every row through. The query text holds a
			// single uppercase WHERE, which is the target of the Replace.
			if (WarSelekt != "")
			{
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			SqlSetCommand(s1);
			SqlOpenQuery(0, null);
		}

		/// <summary>
		/// Sets the page-level flags and title, draws the common header block through NAGLOWEK0,
		/// and prints the two-line column header.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Stan rezerwacji";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			RunAlgor("NAGLOWEK0", 0);
			// selekcja is switched off only after NAGLOWEK0 has run. A00 switched it on before
			// this header step, so the header algorithm sees it set.
			selekcja = false;
			// Each label line passes nine texts after the row key, one for each of the nine column
			// specs Init gives p21 and p22. Long titles are split across the two lines, so
			// "Data"/"dok." and "Nr"/"projektu" stack in the same column.
			DruP("p21", "MG", "Indeks", "Nazwa asortymentu", "J.m.", "Ilość", "Cena", "Data", "Nr      ", "Lokalizacja");
			DruP("p22", "  ", "      ", "                 ", "    ", "     ", "    ", "dok. ", "projektu", "");
		}

		/// <summary>
		/// Entry sequence for the report. The column visibility and the selekcja flag are set
		/// first, the query (90) and the header (91) run next, and the sort into t comes last,
		/// since A01 reads t.
		/// </summary>
		public void A00()
		{
			// Cena, Data and Projekt are hidden and Lokalizacja is shown. Each call names both the
			// lowercase and the uppercase row key, matching the parallel p-/P- row sets defined in
			// Init.
			ColumnHide("p05,P05", "Cena", hide: true);
			ColumnHide("p06,P06", "Data", hide: true);
			ColumnHide("p07,P07", "Projekt", hide: true);
			ColumnHide("p08,P08", "Lokalizacja", hide: false);
			selekcja = true;
			// lp is reset to zero for each run, so a counter kept in it starts over every time the
			// report is built.
			lp = 0;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			// TOrder and TKumul are both built from Tabl(0) and passed with the array name "t" to
			// SqlSorti. The fetched rows end up in t, which A01 reads.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}

		/// <summary>
		/// Prints one data row in the p01 style. t[1] to t[9] line up, position by position, with
		/// the nine p01 column specs in Init and the nine header labels, so the date value in the
		/// seventh slot meets the date pattern in the seventh p01 spec.
		/// </summary>
		public void A01()
		{
			DruY("p01", t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
		}

		/// <summary>
		/// Prints a p02 row with all nine cells empty, which gives a spacer row in the p02 style.
		/// </summary>
		public void A02()
		{
			DruP("p02", "", "", "", "", "", "", "", "", "");
		}

		/// <summary>
		/// Registers the filter inputs offered before the report runs. Each WARS call reads the
		/// shared settings assigned just above it, so those settings must be in place before the
		/// calls.
		/// </summary>
		public void A99()
		{
			// These shared settings are reset on each call so no value left from another report
			// leaks into these filters.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 100;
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
			// The warehouse combo uses values from mg_magazyny with labels of the form "code
			// name", where a null name gives "code ". It passes "C" and an empty operator as
			// literals instead of maskEdit and oper.
			WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "r.indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "r.nazwa", "nazwa", 1, "Nazwa indeksu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The date filter is the only one given widocznosc (3). All the others pass 1 in that
			// position.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "r.data", "data", widocznosc, "Data rezerwacji", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The project, project-status and location filters are added only for these two idfirm
			// values. For any other firm only four filters exist.
			if (idfirm == "WELBELOR" || idfirm == "DEM")
			{
				// The project filter passes "~" as its operator, while the other text filters pass
				// the empty oper.
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "projekt", "r.projekt", "projekt", 1, "Numer projektu", foreColor, backColor1, backColor2, gradientStyle, "~", equal, lessThen, greaterThen);
				// p.kods::int sorts the status codes as numbers, so "10" comes after "9". If any
				// code in the PROSTATUS dictionary is not numeric, the cast makes this list query
				// fail.
				sel = "select p.kods as v,p.opis as k from  firma_slownik  f left join firma_slownik_poz  p on p.id_firma_slownik=f.id where f.kods='PROSTATUS' order by p.kods::int";
				WARS("ComboBox", maxLength, numLength, dotLength, sel, dropDownStyle, maskEdit, "status", "r.status", "status", 1, "Status projekt", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
				// The labels use the same miejsce or regal-sektor-polka expression as the
				// lokalizacja column in A90, so the list text matches what the report prints. The
				// value is the location id.
				s_lokal = "select id as v, case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))\telse coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end as k from mg_lokalizacja order by k";
				// The filter field lok.id only resolves because A90 joins mg_lokalizacja under the
				// alias lok.
				WARS("ComboBox", maxLength, numLength, dotLength, s_lokal, dropDownStyle, maskEdit, "lok.id", "lok.id", "lok.id", 1, "Lokalizacja", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			}
		}

		/// <summary>
		/// Declares, for each row key, one Rtf column spec per printed cell, in order, and then the
		/// page setup, row formatting and borders. A key printed by DruP or DruY needs as many
		/// specs here as the values it is given: nine each for p21, p22, p01 and p02.
		/// </summary>
		public override void Init()
		{
			// The x00 to x04 keys each get three columns with the same three width strings,
			// differing only in alignment and boldness.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.TopCenter, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.Tahoma10, Alignment.TopCenter, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.Tahoma10, Alignment.TopCenter, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.Tahoma10, Alignment.TopLeft, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.Tahoma10, Alignment.TopLeft, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.Tahoma10, Alignment.TopLeft, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.Tahoma10, Alignment.TopRight, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.Tahoma10, Alignment.TopLeft, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.Tahoma10, Alignment.TopCenter, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.Tahoma10, Alignment.TopRight, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.Tahoma10, Alignment.TopLeft, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.Tahoma10, Alignment.TopRight, bold: true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.Tahoma10, Alignment.TopRight, bold: false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.Tahoma10, Alignment.TopCenter, bold: false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.Tahoma10, Alignment.TopCenter, bold: false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The p21 and p22 specs differ only in the eighth column (15X against 14X), so the two
			// header lines are not exactly the same width there.
			Rtf("p21", "3X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "19X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "38X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "16X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "13X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "16X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "19X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "38X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "16X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "13X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "16X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Verdana9, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00/P00 and p01/P01 are kept as identical pairs, which is why ColumnHide in A00
			// names both cases. A change to one member of a pair should be copied to the other.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "19X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "45X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The spec strings follow the order of the values A01 passes: two Y-type text columns,
			// two numeric patterns for quantity and price, a date pattern and two 15X columns.
			Rtf("p01", "3X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19Y", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "38Y", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "######## ### ##0.#", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "######## ### ##0.#", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "19X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "38X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// p02 shows numbers with up to four decimals in navy, while its last two columns stay
			// black.
			Rtf("p02", "######## ### ##0.####", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "######## ### ##0.####", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// This spec is a three-section positive;negative;zero pattern whose last section is a
			// single space. The same spec appears in p03.
			Rtf("p02", "{######## ### ##0.##;-######## ### ##0.##; }", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9Bold, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "16X", Fonts.Arial9Bold, Alignment.TopCenter, bold: false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "33X", Fonts.Arial9Bold, Alignment.TopCenter, bold: false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "######## ### ##0.####", Fonts.Arial9Bold, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "######## ### ##0.####", Fonts.Arial9Bold, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{######## ### ##0.##;-######## ### ##0.##; }", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "15X", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "15X", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Arial8, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "19X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "45X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "5X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "11X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "11X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "11X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "14X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "14X", Fonts.Arial8, Alignment.TopLeft, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "19Y", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "38Y", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "4X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "######## ### ##0.####", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "######## ### ##0.####", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "15X", Fonts.Arial9, Alignment.TopRight, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "15X", Fonts.Arial9, Alignment.TopCenter, bold: true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Page size, margins and scale are set once here, before the row-level formatting that
			// follows.
			Rozmiar(0, 0);
			MarginesInit(0, 5, 5, 2);
			Skala(1, 84);
			SeparatorBeforeFirstColumn("x04", enabled: false);
			// The x rows use Courier New 10 in dark slate gray, while the p rows set below use
			// Courier New 12 in black.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// Each printed row key gets its own top and bottom border settings. p21 and p22 share
			// the header's edges, so changing one header border can leave a gap or a double line
			// against the other.
			TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
			BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);
			TopBorder("p02", 0, 9, 0, 2, KnownColor.Black);
			BottomBorder("p02", 0, 9, 0, 2, 0, KnownColor.Black);
			TopBorder("p03", 0, 9, 2, 4, KnownColor.Black);
			BottomBorder("p03", 0, 9, 2, 4, 0, KnownColor.Black);
			TopBorder("p21", 0, 9, 0, 2, KnownColor.Black);
			BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
			BottomBorder("p22", 0, 9, 2, 2, 0, KnownColor.Black);
			FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
			BottomBorder("P01", 0, 9, 0, 2, 0, KnownColor.Black);
		}
	}
}
