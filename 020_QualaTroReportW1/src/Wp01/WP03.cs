/*
 * Builds a report of inventory records from wp_ewidencja, one row per item with its register,
 * unit, dates, quantity, price and computed value, plus register subtotals and a grand total. A00
 * declares the columns, calls RunAlgor with 90 and Header with 91 (the numbers of A90 and A91),
 * then sorts table t on the query's padded key column. A01 prints one detail row from t and adds
 * its quantity and value to two accumulators, which A02 and A03 print and then clear. The field
 * in2 carries the current register key from A01 to A02. A99 declares the filter inputs, and Init
 * defines the column formats and borders each DruP row name relies on.
 */
using System;
using System.Linq;

namespace QualaTro.Report.W1.Wp01 {
	/// <summary>
	/// Report class whose A-numbered methods and Init override are used through ReportBase; the
	/// methods share state through inherited fields such as s1, t, in2, wartosc and WarSelekt.
	/// </summary>
	public class WP03: QualaTro.Algor.ReportBase
	{
		/// <summary>
		/// Builds the main SQL text in s1, splices in the user's filter if there is one, and opens
		/// the query.
		/// </summary>
		public void A90()
		{
            // The column order fixes the t indices used later: 0 register symbol, 1 register name,
            // 2 inventory number, 4 item name, 5 unit, 6 quantity, 10 price, 11 date, 12 usage
            // period, 13 sort key. The coalesce calls turn NULL numbers into 0 so later arithmetic
            // gets a number. The LEFT JOIN keeps items with no unit, giving NULL for jmiar. The
            // sort key pads the symbol to 3 and the inventory number to 20 characters, so "AB"
            // with "12" becomes "AB " followed by "12" and 18 spaces. This keeps one register's
            // rows together before comparing numbers; PostgreSQL rpad also truncates longer values
            // to those widths.
            s1 =
            @" 
            		SELECT 	rej.symbol,
            				rej.nazwa,
            				ewi.nr_inw,
            				ewi.kod_kreskowy,
            				ewi.nazwa,
            				jmiar.jmiar,
            				coalesce(ewi.ilosc,0),
            				coalesce(ewi.ilosc_wydana,0),
            				coalesce(ewi.ilosc_zlikw,0),
            				coalesce(ewi.stan,0),
            				coalesce(ewi.cena,0),
            				ewi.data,
            				ewi.okres_uzytk,
            				rpad(rej.symbol,3,' ')||rpad(ewi.nr_inw,20,' ') AS sort
            		FROM wp_ewidencja ewi
            		JOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id
            		LEFT JOIN wp_jmiar jmiar on ewi.id_wp_jmiar = jmiar.id
            		WHERE true
            		ORDER BY sort
            	";

			// "WHERE true" is a placeholder that matches every row; a non-empty WarSelekt replaces
			// it with the selection condition verbatim. The condition must use the ewi, rej and
			// jmiar aliases from the query above. An empty WarSelekt leaves the report unfiltered.
			if(WarSelekt != "")
				s1 = s1.Replace("WHERE true", "WHERE "+WarSelekt+"  ");

			// Sets the command text first; SqlOpenQuery runs whatever command was set last, so the
			// order of these two calls matters.
			SqlSetCommand(s1);
			SqlOpenQuery();
		}

		/// <summary>
		/// Sets the report-level flags and title, runs the shared NAGLOWEK0 algorithm, then prints
		/// the two column caption rows.
		/// </summary>
		public void A91()
		{
			// These flags and names are inherited ReportBase fields, set here before NAGLOWEK0
			// runs.
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Przyjęcie do użytkowania";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			// Runs before the caption rows are printed, so whatever NAGLOWEK0 prints comes above
			// p21 and p22.
			RunAlgor("NAGLOWEK0", 0);
			// Nine captions, one for each of the nine p21 columns defined in Init and each value
			// A01 prints in a p01 row. Trailing spaces in some captions pad them toward their
			// column width.
			DruP("p21", "Rej", "Nr inwentarzowy", "Nazwa", "J.m.", "Data        ", "Okres      ", "Ilość", "Cena", "Wartość");
			// Second caption line, column for column under p21. Only the date and usage-period
			// columns have text, which completes two-word captions such as "Data" over
			// "wprowadzenia"; the other cells are blank strings.
			DruP("p22", "   ", "               ", "     ", "    ", "wprowadzenia", "użytkowania", "     ", "    ", "       ");

		}

		/// <summary>
		/// Entry routine: declares the nine visible columns, runs the query and header steps with
		/// selection mode on, sorts and groups the fetched rows, and sets number formatting for the
		/// three printed row types.
		/// </summary>
		public void A00()
		{
			// The nine ColumnHide entries, p00 to p08, follow the same order as the nine values
			// printed per detail row in A01.
			ColumnHide("p00", "Rejestr", true);
			ColumnHide("p01", "Numer inwentarzowy", true);
			ColumnHide("p02", "Nazwa", true);
			ColumnHide("p03", "Jednostka miary", true);
			ColumnHide("p04", "Data wprowadzenia", true);
			ColumnHide("p05", "Okres użytkowania", true);
			ColumnHide("p06", "Ilość", true);
			ColumnHide("p07", "Cena", true);
			ColumnHide("p08", "Wartość", true);
			// selekcja is true only around the two calls below and is reset right after them.
			selekcja = true;
			// raportShort is passed with 90 here and with 91 to Header below, matching the A90
			// query builder and the A91 header routine.
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja = false;
			// Index 13 is the padded sort column from A90, so t is ordered by register symbol,
			// then inventory number.
			TOrder = Tabl(new object[] {13});
			// Passes indices 3 and 0 to SqlSorti; in the A90 query, index 0 is the register
			// symbol, the leading part of the sort key.
			TKumul = Tabl(new object[] {3, 0});
			// Works on table "t", the same table A01 reads by index, so it must run after the
			// query is opened above.
			SqlSorti("t", TOrder, TKumul);
			// The same FormatDot arguments are applied to the detail row p01 and both total rows,
			// p02 and p03.
			FormatDot("p01", 6, -2);
			FormatDot("p02", 6, -2);
			FormatDot("p03", 6, -2);
		}

		/// <summary>
		/// Prints one detail row from t and adds its figures to the per-register accumulator and
		/// the company-wide accumulator.
		/// </summary>
		public void A01()
		{
			// The value is quantity times price rounded to 2 places; for example, 2 × 3.1234 =
			// 6.2468 gives 6.25. Both factors are never NULL because A90 coalesces them to 0.
			wartosc = Round(t[6] * t[10], 2);
			// Nine values in p01 column order. Columns 1, 3, 7, 8 and 9 from the query (register
			// name, barcode, issued, liquidated and stock quantities) are not printed here.
			DruP("p01", t[0], t[2], t[4], t[5], t[11], t[12], t[6], t[10], wartosc);
			// The key combines the symbol and name, for example "AB - Tools". in2 stays set after
			// this method, so A02 totals the register of the last printed row.
			in2 = t[0] + " - " + t[1];
			// Adds quantity and value under the register key; A02 reads them back as items 2 and 3
			// of the stored entry.
			DTVAdd("razem", in2, t[6], wartosc);
			// The constant key "A" gathers every row into one company-wide entry, read by A03.
			DTVAdd("razem_w", "A", t[6], wartosc);
		}

		/// <summary>
		/// Prints the subtotal for the register named by in2 and then removes its accumulator, so
		/// the next register starts from zero.
		/// </summary>
		public void A02()
		{
			// A count of zero means nothing is stored under this key, for example after it was
			// already printed and removed, so no empty total row is printed.
			r = DTVCount("razem", in2);
			if(r > 0)
			{
				var suma = DTVTabl("razem", in2);
				// Item 2 goes in the quantity column and item 3 in the value column. The price
				// column is left blank, since a sum of prices has no use.
				DruP("p02", "", "Razem Rejestr:" + in2, " ", " ", "", "", suma[2], "", suma[3]);
				// Removing the entry after printing keeps totals from carrying over into a later
				// register that uses the same key.
				DTVRemove("razem", in2);
			}
		}

		/// <summary>
		/// Prints the grand total gathered under key "A" across all registers, then clears it.
		/// </summary>
		public void A03()
		{
			// Zero when no detail row was added or when the total was already printed, so the row
			// is skipped.
			v = DTVCount("razem_w", "A");
			if(v > 0)
			{
				// Same layout as A02: item 2 is the total quantity and item 3 the total value.
				TSum = DTVTabl("razem_w", "A");
				DruP("p03", "", "Razem firma: ", " ", " ", "", "", TSum[2], "", TSum[3]);
				// Clearing prevents a second call from printing the same grand total again.
				DTVRemove("razem_w", "A");
			}
		}

		/// <summary>
		/// Declares the four filter inputs offered before the report runs; the shared fields below
		/// hold the common settings passed to each WARS call.
		/// </summary>
		public void A99()
		{
			// These fields are reset before use, so each WARS call below gets the same size,
			// colour and operator settings.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "kon";
			fieldName = "mag.magazyn";
			parName = "kkk";
			maxLength = 10;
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
			// Register picker: each entry stores the symbol and shows "symbol - name". The column
			// expression rej.symbol uses the rej alias from A90, so a condition built on it fits
			// the WHERE clause there.
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select symbol as v, symbol||' - '||nazwa as k from wp_rejestry  order by k", dropDownStyle, "C", "rej", "rej.symbol", "ry", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Inventory-number picker. PostgreSQL DISTINCT ON (nr_inw) keeps one row per number,
			// so a number recorded with two names appears only once. The coalesce keeps the label
			// from becoming NULL when nazwa is NULL, since || with NULL yields NULL.
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct on (nr_inw) nr_inw as v, nr_inw||' - '||coalesce(nazwa,'') as k from wp_ewidencja group by nr_inw, nazwa order by nr_inw", dropDownStyle, "C", "nri", "ewi.nr_inw", "ni", widocznosc, "Nr inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Free-text filter on the item name, using the ewi alias from A90.
			WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ewi.nazwa", "ewi.nazwa", "ewi.nazwa", widocznosc, "Nazwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Date filter on the date column, shown under the same caption as the date column in
			// the printed rows.
			WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "ewi.data", "dat", widocznosc, "Data wprowadzenia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		}

		/// <summary>
		/// Defines the column layout of each row name used by the report. Rtf calls for one name
		/// follow the order of the values passed to DruP for that name. Init then sets the scale,
		/// row spacing and borders.
		/// </summary>
		public override void Init()
		{
			// The x00 to x04 rows each get five columns, with DarkSlateGray text for the first two
			// and black for the last three in x02 to x04. No method here prints them with DruP.
			Rtf("x00", "30X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x00", "2X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x00", "16X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x00", "17X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x00", "15X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x01", "30X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x01", "2X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x01", "17X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x01", "19X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x01", "17X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x02", "30X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x02", "2X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x02", "16X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x02", "17X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x02", "15X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x03", "30X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x03", "2X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x03", "16X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x03", "17X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x03", "15X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x04", "30X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x04", "2X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x04", "16X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x04", "17X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("x04", "15X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

			// The caption rows p21 and p22 each get nine right-aligned text columns. Their widths
			// match the detail row p01, except the fifth column, which uses 10X here against the
			// date format in p01.
			Rtf("p21", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "36X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "8X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p21", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "36X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "8X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p22", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p00 uses the same nine widths in red. It shares its name with the first ColumnHide
			// entry in A00.
			Rtf("p00", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "36X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			// The detail row p01 has exactly nine columns, matching the nine values in A01's DruP
			// call. Its order is symbol, inventory number, name, unit, date, period, quantity,
			// price, value.
			Rtf("p01", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "36Z", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The date column of each detail row uses a day.month.year pattern built from MM and
			// yyyy.
			Rtf("p01", "Add.MM.yyyy", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The quantity column uses this pattern and shows at least four decimal places, with
			// an optional fifth.
			Rtf("p01", "##### ### ##0.0000#", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// Price and value use three sections: positive, negative and zero. The last section
			// prints a zero as a plain 0.
			Rtf("p01", "{####### ### ##0.00;####### ### ##0.00;0}", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "{######## ### ##0.00;######## ### ##0.00;0}", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The per-register total row p02 repeats the detail widths so its quantity and value
			// line up with the detail columns above. The seventh column reuses the quantity
			// pattern, and the ninth uses the money pattern.
			Rtf("p02", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "36X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The quantity total uses the same pattern as the detail quantity column. The eighth
			// column stays plain text because A02 puts an empty string there.
			Rtf("p02", "##### ### ##0.0000#", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "{####### ### ##0.00;######## ### ##0.00;0}", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The grand total row p03 has the same nine columns as p02, since A02 and A03 pass the
			// same value layout.
			Rtf("p03", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "36X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "##### ### ##0.0000#", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "11X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "{####### ### ##0.00;######## ### ##0.00;0}", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

			// Called once with arguments 1 and 90, before the row formatting calls that follow.
			Skala(1, 90);

			// Set on x04 before the FormatRow and border calls for the x rows.
			SeparatorBeforeFirstColumn("x04");
			// x01 gets both a top and a bottom border; x02 and x03 get only FormatRow below.
			FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 5, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 5, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

			FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.DarkSlateGray);

			FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 5, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

			// All five printed row types use CourierNew12 in black. p21 and p22 differ only in the
			// first argument (2 and 1), and the total rows p02 and p03 use 4.
			FormatRow("p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p01", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);

			// p21 and p22 swap the second border argument: 9 on p21's top and p22's bottom, 0 on
			// the other two sides.
			TopBorder("p21", 0, 9, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p21", 0, 0, 0, 2, 0, System.Drawing.KnownColor.Black);

			TopBorder("p22", 0, 0, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p22", 0, 9, 0, 2, 0, System.Drawing.KnownColor.Black);

			// The detail row and both total rows use the same value, 9, for top and bottom alike.
			TopBorder("p01", 0, 9, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p01", 0, 9, 0, 2, 0, System.Drawing.KnownColor.Black);

			TopBorder("p02", 0, 9, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p02", 0, 9, 0, 2, 0, System.Drawing.KnownColor.Black);

			TopBorder("p03", 0, 9, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p03", 0, 9, 0, 2, 0, System.Drawing.KnownColor.Black);
		}
	}

}
