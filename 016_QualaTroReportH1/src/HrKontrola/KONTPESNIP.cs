/*
 * Builds a report of personnel records (`ka_perso`) whose NIP or PESEL fails validation, or whose
 * stored birth date or sex differs from the value derived from the PESEL. `Init` registers cell
 * styles and borders. `A90` assembles and opens the SQL query, filling placeholder conditions from
 * the `stat` and `kpz` selections and from `WarSelekt`. `A91` sets report properties and prints
 * the column headings. `A00` resets the row counter, passes 90 and 91 (the numbers naming the
 * query and heading methods) to `RunAlgor` and `Header`, sorts, then prints a legend. `A01` prints
 * one numbered row per record, and `A99` declares the selection fields whose `stat` and `kpz`
 * values `A90` reads.
 */
using QualaTro.Algor;
using System;
using System.Drawing;

namespace QualaTro.Report.H1.HrKontrola
{
	public class KONTPESNIP : ReportBase
	{
		// Constructors

		public KONTPESNIP()
		{
		}

		// ReportBase methods

		public override void Init()
		{
			// Each x row key gets three cells, registered in order by repeated calls with the same
			// key; x00 to x04 differ only in per-cell alignment and the bold flag, which is false
			// only for x04.
			this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The p21 and p22 heading styles have nine cells, one per text after the key in the
			// `DruP` calls in `A91`. Heading cells are centred, while the data cells below are
			// aligned per column.
			this.Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The p00 and p01 data styles share the same nine cell widths and differ in colour
			// (red versus black) and in the alignment of the last two cells.
			this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// The seventh cell takes a date pattern instead of a plain width; it holds
			// `d_urodzenia`, passed as `t[8]` in `A01`.
			this.Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 has just two cells, a narrow one and one wide cell, so the legend lines in `A00`
			// pass an empty first value and put the text in the second.
			this.Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "102X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rozmiar(0, 0);
			base.Skala(1, 100);
			base.SeparatorBeforeFirstColumn("x04", false);
			base.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			base.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			base.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			base.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			base.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			base.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			base.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			base.SeparatorBeforeFirstColumn("p02", false);
			base.FormatRow("p01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			base.FormatRow("p02", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			base.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			base.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			base.TopBorder("p01", 0, 9, 0, 4, KnownColor.Black);
			base.BottomBorder("p01", 0, 9, 1, 4, 0, KnownColor.Black);
			base.TopBorder("p02", 0, 0, 0, 4, KnownColor.Black);
			base.BottomBorder("p02", 0, 0, 1, 4, 0, KnownColor.Black);
			base.TopBorder("p21", 0, 9, 2, 2, KnownColor.Black);
			base.BottomBorder("p21", 0, 9, 2, 2, 0, KnownColor.Black);
			base.TopBorder("p22", 0, 9, 2, 2, KnownColor.Black);
			base.BottomBorder("p22", 0, 9, 2, 2, 0, KnownColor.Black);
		}

		// From KONTPESNIP

		public void A90()
		{
			// The last column concatenates one code per failed check, so a record with an invalid
			// PESEL and a mismatched sex gets " P  S ". The WHERE clause repeats the same four
			// tests, so only records with at least one code are returned. `coalesce` turns a null
			// stored date or sex into a fixed value so the comparison is not null; if the derived
			// value itself is null, the test is null and the record is not flagged for it. `1=1`
			// and `2=2` are always-true placeholders for the replacements below.
			base.s1 = "\r\n            \tSELECT\r\n            \t\tprac,\r\n            \t\tnr_prac,\r\n            \t\tzlec,\r\n            \t\tnr_zlec,\r\n            \t\tnazwisko,\r\n            \t\timie,\r\n            \t\tnip,\r\n            \t\tpesel,\r\n            \t\td_urodzenia,\r\n            \t\tplec,\r\n            \t\tcase when ((select iksys.valid_nip(nip)) <> 1 ) then ' N ' else '' end ||\r\n            \t\tcase when ((select iksys.valid_pesel(pesel)) <> 1) then ' P ' else '' end ||\r\n            \t\tcase when ((select kadry.data_ur(pesel::varchar,null::date)) <> coalesce(d_urodzenia,'0001-01-01')) then ' D ' else '' end ||\r\n            \t\tcase when ((select kadry.plec(pesel::varchar,null::varchar)) <> coalesce(plec,'')) then ' S ' else '' end\r\n            \tFROM ka_perso\r\n            \tWHERE (((select iksys.valid_nip(nip)) <> 1 ) or ((select iksys.valid_pesel(pesel)) <> 1) or\r\n            \t((select kadry.data_ur(pesel::varchar,null::date)) <> coalesce(d_urodzenia,'0001-01-01')) or\r\n            \t((select kadry.plec(pesel::varchar,null::varchar)) <> coalesce(plec,'')))\r\n            \tAND 1=1 AND 2=2\r\n            \t\t";
			if (!IsEmpty(base.stat))
			{
				// With `stat` = "P", this keeps records where `prac` or `zlec` equals 'P'. Nulls
				// become 'A', so choosing 'A' also matches records with both columns null. Single
				// quotes are doubled so the value stays inside the SQL literal.
				base.s1 = ((string)base.s1).Replace("1=1", " ( coalesce(prac,'A') = '" + Convert.ToString(base.stat).Replace("'", "''") + "' or coalesce(zlec,'A') = '" + Convert.ToString(base.stat).Replace("'", "''") + "')");
			}
			if (!IsEmpty(base.kpz))
			{
				// The choice is compared in SQL: 'P' requires `prac` not null, 'Z' requires `zlec`
				// not null, and any other non-empty value yields false, so no rows are returned.
				base.s1 = ((string)base.s1).Replace("2=2", " ( case when '" + Convert.ToString(base.kpz).Replace("'", "''") + "' = 'P' then prac is not null when '" + Convert.ToString(base.kpz).Replace("'", "''") + "' = 'Z' then zlec is not null else false end )");
			}
			if (base.WarSelekt != "")
			{
				// The text "WHERE" occurs once in the query. The extra condition is ANDed in front
				// of the original clause, which opens with its own parentheses, so its OR tests
				// stay grouped.
				base.s1 = ((string)base.s1).Replace("WHERE", "WHERE " + base.WarSelekt + " AND ");
			}
			// The command must be set before the query is opened.
			this.SqlSetCommand(base.s1);
			base.SqlOpenQuery();
		}

		public void A91()
		{
			base.raport_strona = true;
			base.raport_move = true;
			base.raport_nazwa = "Kontrola nip, pesel, daty urodzenia i płci";
			base.raport_selekcja = true;
			base.raport_nazwa_rm1 = "";
			base.raport_nazwa_rm2 = "";
			// The general page header is run before the column headings so that it prints above
			// them.
			base.RunAlgor("NAGLOWEK0", 0);
			// The two heading rows stack: each p22 text continues the p21 text above it, e.g.
			// "Data" over "urodzenia" and "Numer" over "prac" or "zlec".
			base.DruP(new string[] { "p21", "Lp.", "Numer", "Numer", "Nazwisko i imię", "Nip", "Pesel", "Data     ", "Płeć", "Błędy" });
			base.DruP(new string[] { "p22", "   ", "prac ", "zlec ", "               ", "   ", "     ", "urodzenia", "    ", "     " });
		}

		public void A00()
		{
			// One label is given for each of the nine printed columns, keyed p00 to p08 in column
			// order.
			base.ColumnHide("p00", "Lp", true);
			base.ColumnHide("p01", "Numer pracownika", true);
			base.ColumnHide("p02", "Numer zleceniobiorcy", true);
			base.ColumnHide("p03", "Nazwisko i imię", true);
			base.ColumnHide("p04", "Nip", true);
			base.ColumnHide("p05", "Pesel", true);
			base.ColumnHide("p06", "Data urodzenia", true);
			base.ColumnHide("p07", "Płeć", true);
			base.ColumnHide("p08", "Błędy", true);
			// The counter restarts at zero each run; `A01` increments before printing, so the
			// first row is numbered 1.
			base.lp = 0;
			// `selekcja` is true only while steps 90 and 91 run and is cleared before sorting and
			// printing.
			base.selekcja = true;
			base.RunAlgor(base.raportShort, 90);
            base.Header(base.raportShort, 91);
			base.selekcja = false;
			base.TOrder = base.Tabl(0);
			base.TKumul = base.Tabl(0);
			this.SqlSorti("t", base.TOrder, base.TKumul);
			// The legend is printed after `SqlSorti` returns, below the data rows, and its letters
			// match the codes produced in the SQL.
			base.DruP(new string[] { "p02", "", "" });
			base.DruP(new string[] { "p02", "", "Legenda" });
			base.DruP(new string[] { "p02", "", "N - Błędny Nip" });
			base.DruP(new string[] { "p02", "", "P - Błędny Pesel" });
			base.DruP(new string[] { "p02", "", "D - Data urodzenia niezgodna z Pesel" });
			base.DruP(new string[] { "p02", "", "S - Płeć niezgodna z Pesel" });
		}

		public void A01()
		{
			// The running number is kept in the shared `lp` field, so it continues across calls
			// until `A00` resets it.
			base.lp = base.lp + 1;
			// The indexes into `t` follow the SELECT column order: 1 `nr_prac`, 3 `nr_zlec`, 4 and
			// 5 surname and first name joined with a space, 6 `nip`, 7 `pesel`, 8 birth date, 9
			// sex, 10 the error codes.
			this.DruP("p01",
				  base.lp,
				  base.t[1],
				  base.t[3],
				  base.t[4] + " " + base.t[5],
				  base.t[6],
				  base.t[7],
				  base.t[8],
				  base.t[9],
				  base.t[10]);
		}

		public void A99()
		{
			// The shared fields set here are passed to all five `WARS` calls, so changing one
			// changes every field that uses it. The combo boxes override only the choice list and
			// the default value with literals.
			base.choiceList = "";
			base.dropDownStyle = 0;
			base.maskEdit = "";
			base.widocznosc = 3;
			base.varName = "sli";
			base.fieldName = "indek";
			base.parName = "kkk";
			// Text fields accept up to 14 characters, with numeric length 10 and no decimal
			// places.
			base.maxLength = 14;
			base.numLength = 10;
			base.dotLength = 0;
			base.foreColor = "0;0;0";
			base.backColor1 = "230;232;222";
			base.backColor2 = "237;235;224";
			base.gradientStyle = 0;
			base.oper = "";
			base.equal = "";
            base.lessThen = "";
            base.greaterThen = "";
            // The three text fields filter by the `nr_prac`, `nr_zlec` and `nazwisko` columns,
            // with each column name passed three times.
            this.WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "nr_prac", "nr_prac", "nr_prac", base.widocznosc, "Numer ewidencyjny pracownik", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
			this.WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "nr_zlec", "nr_zlec", "nr_zlec", base.widocznosc, "Numer ewidencyjny zlecenioiorca", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
			this.WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "nazwisko", "nazwisko", "nazwisko", base.widocznosc, "Nazwisko", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
			// The `stat` field offers 'P' or 'A' from an inline SQL union and passes "Pracujący"
			// as its default. `A90` matches the selected value against `prac` or `zlec`.
			this.WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, "select 'P' as v,'Pracujący' as k union  select 'A' as v,'Archiwum' as k", base.dropDownStyle, base.maskEdit, "stat", "", "", base.widocznosc, "Drukować Aktywnych/Archiwalnych?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "Pracujący", base.lessThen, base.greaterThen);
			// The `kpz` field offers 'P' or 'Z' with no default; when left empty, `A90` keeps the
			// `2=2` placeholder and both groups are listed.
			this.WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, "select 'P' as v,'Pracownicy' as k union  select 'Z' as v,'Zleceniobiorcy' as k", base.dropDownStyle, base.maskEdit, "kpz", "", "", base.widocznosc, "Pracownicy/Zleceniobiorcy", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
		}
	}
}
