/*
 * Builds and prints a report of employee entitlements: codes, descriptions and their acquisition,
 * expiry and update dates. A00 drives the run. It resets the counters, runs step 90 to build and
 * open the query and step 91 to print the header, then hands rows to SqlSorti under the name "t".
 * A01 prints each row, and A02 resets the per-group counter between rows. A99 declares the
 * selection fields the user fills in, and Init declares the row styles named in DruP and DruY.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrZestawienia
{
	public class ZESTAWOPR : ReportBase
	{
		/// <summary>
		/// Builds the entitlement query from the fixed template and opens it. The sort expression
		/// is substituted for the "sortuj" placeholder, and the WarSelekt filter is spliced in
		/// after WHERE.
		/// </summary>
		public void A90()
		{
			// The row layout here sets the t indexes A01 reads: 0 nr_prac, 1 nazwisko, 2 imie, 3
			// kod, 4 opis, 5 to 7 the three dates. The sort alias comes last. The LEFT JOIN keeps
			// an entitlement even when its code has no entry in the KOD-UPRAW dictionary, leaving
			// opis null.
			s1 =
				@"
			SELECT
				nr_prac,
				nazwisko,
				imie,
				kod,
				poz.opis,
				d_nabycia,
				d_waznosci,
				d_aktualizacji,
				sortuj
			FROM ka_uprawnienia upr
			JOIN ka_perso per ON per.id = upr.id_ka_perso
			LEFT JOIN ka_slownik_poz poz ON poz.kods = kod AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'KOD-UPRAW')
			WHERE 1=1
			ORDER BY sort";
			// The key is one padded string, so ORDER BY compares text. With nr_prac '7' and '12',
			// the keys start '7     ' and '12    ', so '12' sorts first. Because rpad cuts to the
			// given width, only the first 60 characters of a surname take part.
			if (IsEmpty(sort))
			{
				s1 = Replace(s1, "sortuj", "rpad(per.nr_prac,6)||rpad(per.nazwisko,60) as sort");
			}
			else
			{
				// An empty sort and "E" both give number-then-surname order, so that is the
				// default.
				if (sort == "E")
				{
					s1 = Replace(s1, "sortuj", "rpad(per.nr_prac,6)||rpad(per.nazwisko,60) as sort");
				}
				else
				{
					// "N" and any other value both give surname-then-number order, so an unknown
					// sort code falls back to surname order.
					if (sort == "N")
					{
						s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,60)||rpad(per.nr_prac,6)  as sort");
					}
					else
					{
						s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,60)||rpad(per.nr_prac,6)  as sort");
					}
				}
			}
			// "WHERE 1=1" is the anchor for this splice. The condition becomes "WHERE cond AND
			// 1=1", which stays valid SQL whatever WarSelekt holds.
			if (WarSelekt != "")
			{
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			// The command must be fully assembled before it is set and opened; later Replace calls
			// would not reach the query.
			SqlSetCommand(s1);
			SqlOpenQuery();
		}

		/// <summary>
		/// Sets the report-level flags and title, then prints the shared header block and two
		/// caption rows.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie uprawnień";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			// The common header algorithm runs before the caption rows, so they print beneath it.
			RunAlgor("NAGLOWEK0");
			// p21 and p22 are read as one two-line caption. Each of the seven strings lines up
			// with one of the seven columns A01 prints, for example "Data" over "nabycia".
			DruP("p21", "Lp.", "Numer", "Nazwisko i imię", "Rodzaj ", "       ", "Data    ", "            ");
			DruP("p22", "   ", "     ", "               ", "       ", "nabycia", "ważności", "aktualizacji");
		}

		/// <summary>
		/// Entry step of the report. The order matters: counters are reset first, then the query
		/// and header are produced, then rows are streamed.
		/// </summary>
		public void A00()
		{
			// Registers the seven output columns by caption, in the same order as the values A01
			// passes to DruY.
			ColumnHide("p00", "Lp", true);
			ColumnHide("p01", "Numer", true);
			ColumnHide("p02", "Nazwisko i imię", true);
			ColumnHide("p03", "Rodzaj", true);
			ColumnHide("p04", "Data nabycia", true);
			ColumnHide("p05", "Data ważności", true);
			ColumnHide("p06", "Data aktualizacji", true);
			// lp counts rows since the last A02 reset, and p is the ordinal printed in the "Lp."
			// column. Both must start at zero for numbering to begin at 1.
			lp = 0;
			p = 0;
			// selekcja is true only while steps 90 and 91 run and is cleared before rows are read.
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja = false;
			TOrder = Tabl(8);
			TKumul = Tabl(66);
			// Feeds the opened query into the row array t, which A01 reads by index.
			SqlSorti("t", TOrder, TKumul);
		}

		/// <summary>
		/// Prints one entitlement row. Only the first row after a reset carries the employee
		/// number, name and a new ordinal; later rows repeat just the entitlement and dates.
		/// </summary>
		public void A01()
		{
			// lp is compared right after the increment, so lp == 1 means this is the first row
			// since A00 or the last A02.
			lp = lp + 1;
			if (lp == 1)
			{
				p = p + 1;
				// The name is built as "nazwisko imie" and the entitlement as "kod opis". If three
				// rows for one employee are followed by A02 and then one row for another, the
				// output is p01 with 1, p02, p02, then p01 with 2.
				DruY("p01", p, t[0], t[1] + " " + t[2], t[3] + " " + t[4], t[5], t[6], t[7]);
				return;
			}
			// The first three values are blank on continuation rows, which is why p02 starts its
			// top border at 3 in Init.
			DruY("p02", "", "", "", t[3] + " " + t[4], t[5], t[6], t[7]);
		}

		/// <summary>
		/// Resetting lp makes the next A01 call start a new numbered group. If it is never called,
		/// only the very first row shows the employee.
		/// </summary>
		public void A02()
		{
			lp = 0;
		}

		/// <summary>
		/// Declares the selection fields. The shared variables set first act as default arguments
		/// for every WARS call that does not override them.
		/// </summary>
		public void A99()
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
			dotLength = 0;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			// The text-box fields use the same name for all three name arguments, nr_prac or
			// nazwisko, which are the column names the query selects.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The query returns dictionary code v with its description k; the ComboBox call below
			// receives it as the choice list.
			kod_u =
				@"
        		select poz.kods as v,
        			   poz.opis as k
        		from ka_slownik sl
        		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'KOD-UPRAW'
        		 ";
			// This field passes 1 for the two positions that take dropDownStyle and widocznosc in
			// the other calls.
			WARS("ComboBox", maxLength, numLength, dotLength, kod_u, 1, maskEdit, "kod", "kod", "kod", 1, "Kod uprawnienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The three date calendars pass an empty oper in place of the shared variable.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_nabycia", "d_nabycia", "d_nabycia", widocznosc, "Data nabycia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_waznosci", "d_waznosci", "d_waznosci", widocznosc, "Data ważności", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_aktualizacji", "d_aktualizacji", "d_aktualizacji", widocznosc, "Data aktualizacji", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// The values N and E are the codes A90 tests in sort. This call alone leaves the
			// second and third name arguments empty.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// This call alone passes "P" in the equal position, where the other fields pass the
			// shared empty equal.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);
		}

		/// <summary>
		/// Declares column formats and row formatting for each style name used by DruP and DruY.
		/// Each Rtf call for a style appears to add one column in call order.
		/// </summary>
		public override void Init()
		{
			// The x styles get three columns each, unlike the seven of the p rows.
			Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The seven p21 and p22 entries match the seven caption strings A91 prints. In p21 the
			// two middle date captions are set non-bold, while p22 keeps all seven bold.
			Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "34X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "34X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The upper- and lower-case P00 and p00 styles are declared with identical column
			// settings, in red.
			Rtf("P00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "34X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "34X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// Seven entries match the seven values A01 passes for p01. The last three use one
			// shared format string for the three date columns.
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "34Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "34Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 sets its first two columns non-bold with no alignment; those are among the
			// columns A01 leaves blank on continuation rows.
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "34Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "6X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "31X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "34Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Page-level settings come after all the Rtf column definitions.
			Rozmiar(0);
			Skala(1, 100);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// p01 and P01 share font and spacing values except the first argument, which is 4 for
			// p01 and 0 for P01.
			FormatRow("p01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("P02", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p01 and P01 borders span 0 to 7, covering all seven columns.
			TopBorder("p01", 0, 7, 0, 4, KnownColor.Black);
			BottomBorder("p01", 0, 7, 1, 4, 0, KnownColor.Black);
			TopBorder("P01", 0, 7, 0, 4, KnownColor.Black);
			BottomBorder("P01", 0, 7, 1, 4, 0, KnownColor.Black);
			// p02 and P02 top borders start at 3 rather than 0, matching the three columns A01
			// blanks on continuation rows. The P02 bottom border also starts at 3, while p02
			// starts it at 0.
			TopBorder("p02", 3, 7, 0, 4, KnownColor.Black);
			BottomBorder("p02", 0, 7, 0, 4, 0, KnownColor.Black);
			TopBorder("P02", 3, 7, 0, 4, KnownColor.Black);
			BottomBorder("P02", 3, 7, 0, 4, 0, KnownColor.Black);
			// The two caption styles get matching top and bottom borders across 0 to 7.
			TopBorder("p21", 0, 7, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 7, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 7, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
		}
	}
}
