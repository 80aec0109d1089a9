/*
 * Builds a grouped summary report. One SQL query sums quantities and values per route cycle,
 * contractor entry and pickup street over a year/month range. Each result row is then printed with
 * a running number and a combined value, followed by a totals row. A00 drives the run: it
 * registers hideable columns, hands 90 and 91 to RunAlgor and Header (matching the A90 query and
 * the A91 heading), resets the shared counter lp and totals t2, then calls SqlSorti. A01 prints
 * one row from the shared array t and adds it into t2, and A02 prints t2. A99 declares the
 * selection fields, and Init defines the widths, formats and borders of every row key that DruP
 * prints.
 */
#pragma warning disable 1591

namespace QualaTro.Report.B1.ProtokolZgk
{
    using System.Linq;
    using QualaTro.Algor;
	using System.Drawing;
    
    /// <summary>
    /// s1, t, t2, lp, WarSelekt and the range values arok, amc, brok and bmc are not declared in
    /// this class, so they belong to ReportBase. The A methods share them, and their values carry
    /// over from one call to the next.
    /// </summary>
    public class ZESTWYWZGK2 : ReportBase
    {
		//--------------------
		//» Algor «
		public void A90()
		{
			// Each group is keyed by sl.cykl, s.id_kontr_perso, kon.skrot and s.ulica_odb, so
			// entries with the same name and street but a different id_kontr_perso come out as
			// separate lines. The last three columns come from ilosc_m. The quantity is
			// sum(ilosc_m*0.034). The price is max(cena_m) when nonzero, else max(cena_m3), else
			// 36.90. The value is sum(ilosc_m*cena_m) when max(cena_m) > 0 and sum(ilosc_m) > 0;
			// otherwise it is sum(ilosc_m*0.034*cena_m3), using 36.90 where cena_m3 is null.
			// Example: ilosc_m 100, cena_m 0 and cena_m3 null give 3.4, 36.90 and 125.46.
			s1 = @"
            	SELECT
            		sl.cykl,
            		skrot as nazwa_kontr,
            		s.ulica_odb,
            		coalesce(sum(s.ilosc1),0),
            		0,
            		coalesce(sum(s.cena1*s.ilosc1),0),
            		coalesce(sum(s.ilosc2),0),
            		0,
            		coalesce(sum(s.cena2*s.ilosc2),0.0),
            		coalesce(sum(s.ilosc3),0.0),
            		0,
            		coalesce(sum(s.cena3*s.ilosc3),0.0),
            		coalesce(sum(ilosc_m*0.034),0.0),
            		coalesce(coalesce(nullif(max(cena_m),0),max(cena_m3)),36.90),
            		coalesce(case when coalesce(max(cena_m),0)>0 and sum(ilosc_m) > 0 then sum(ilosc_m*cena_m)
            			else sum(ilosc_m*0.034*coalesce(cena_m3,36.90)) end,0.0)
            	FROM zallelor_wywoz w
            	JOIN sl_trasa sl ON sl.id = w.id_sl_trasa
            	JOIN zallelor_wywoz_spec s ON s.id_zallelor_wywoz = w.id
            	LEFT JOIN kontr_perso k_p ON k_p.id = s.id_kontr_perso AND  k_p.kp::text = s.zlepr
            	LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
            	LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	WHERE (w.rok_kal,w.mc_kal) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	GROUP BY sl.cykl, s.id_kontr_perso, kon.skrot, s.ulica_odb
            	";

			// WarSelekt is spliced in as raw SQL text, so it has to use this query's names (w, sl,
			// s, kon and the unqualified skrot), which are the names A99's field expressions are
			// written with. Putting it straight after WHERE with a trailing AND keeps the month
			// range as a second condition that must also hold. When WarSelekt is empty, only the
			// range filters.
			if (WarSelekt != "")
			{
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}

			// s1 is handed over only after the splice. C# strings are immutable, so changing s1
			// after this call would not alter the command already set.
			SqlSetCommand((s1));
			// The WHERE clause compares (rok_kal, mc_kal) as a row: year first, then month. A
			// range from (2023, 11) to (2024, 2) therefore includes (2024, 1) but not (2024, 3).
			// The a_ pair is the lower bound and the b_ pair the upper, and since plain BETWEEN is
			// not symmetric, a reversed pair matches no rows.
			SqlAddParameter("a_rok", arok);
			SqlAddParameter("a_mc", amc);
			SqlAddParameter("b_rok", brok);
			SqlAddParameter("b_mc", bmc);
			SqlOpenQuery();
		}

		/// <summary>
		/// Prints the report heading: the title, the selection flag and two month-year labels, then
		/// NAGLOWEK1 and two column-heading rows. Each group label sits in the middle cell of its
		/// three-cell group in p21, with Ilość, Cena and Wartość beneath it in p22. Both rows pass
		/// sixteen cells, the number of columns Init defines for p21 and p22.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie";
			raport_selekcja = true;
			raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
			RunAlgor("NAGLOWEK1");
			DruP("p21", "Lp.", "Nazwa          ", "Ulica odbioru", "     ", "120 l", "       ", "     ", "240 l", "      ", "     ", "1,1 m3", "       ", "     ", "Mieszkańcy", "       ", "Łączna ");
			DruP("p22", "   ", "Nazwisko i imię", "             ", "Ilość", "Cena ", "Wartość", "Ilość", "Cena ", "Wartość", "Ilość", "Cena ", "Wartość", "Ilość", "Cena      ", "Wartość", "wartość");
		}

		/// <summary>
		/// Runs the whole report. Heading and query run before lp and t2 are reset and before
		/// SqlSorti is called with the tables built by Tabl(0). Both resets are needed because A01
		/// keeps incrementing lp and adding into t2; a second run on the same instance would
		/// otherwise continue the earlier numbering and totals.
		/// </summary>
		public void A00()
		{
			// The ids p00 to p15 follow the sixteen printed columns in order. p03-p05, p06-p08,
			// p09-p11 and p12-p14 are the four quantity/price/value groups, and p15 is the
			// combined value.
			this.ColumnHide("p00", "Lp", true);
			this.ColumnHide("p01", "Nazwa / Nazwisko i imię", true);
			this.ColumnHide("p02", "Ulica odbioru", true);
			this.ColumnHide("p03", "Ilość 120l", true);
			this.ColumnHide("p04", "Cena 120l", true);
			this.ColumnHide("p05", "Wartość 120l", true);
			this.ColumnHide("p06", "Ilość 240l", true);
			this.ColumnHide("p07", "Cena 240l", true);
			this.ColumnHide("p08", "Wartość 240l", true);
			this.ColumnHide("p09", "Ilość 1,1m3", true);
			this.ColumnHide("p10", "Cena 1,1m3", true);
			this.ColumnHide("p11", "Wartość 1,1m3", true);
			this.ColumnHide("p12", "Ilość mieszkańcy", true);
			this.ColumnHide("p13", "Cena mieszkańcy", true);
			this.ColumnHide("p14", "Wartość mieszkańcy", true);
			this.ColumnHide("p15", "Wartość łączna", true);
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			lp = 0;
			// t2 is replaced by SqlZerujT's result, just as A01 replaces it by TablSum's result.
			t2 = this.SqlZerujT(t2);
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			this.SqlSorti("t", TOrder, TKumul);
		}

		/// <summary>
		/// Prints one result row and folds it into the running totals.
		/// </summary>
		public void A01()
		{
			lp = lp + 1;
			// Values are read from t by their position in A90's SELECT list, counted from 0. t[0]
			// is the route cycle and is not printed, t[1] is the name and t[2] the street. The
			// triples t[3-5], t[6-8], t[9-11] and t[12-14] hold quantity, price and value. The
			// last cell adds the four value columns: for example, 10.00, 20.00, 0 and 125.46 give
			// 155.46. Because lp is incremented before printing, numbering starts at 1 after A00
			// sets it to 0.
			this.DruP("p01", lp, t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[5] + t[8] + t[11] + t[14]);
			// t2 is reassigned from TablSum so that the running totals include this row; A02 later
			// prints whatever t2 holds.
			t2 = this.TablSum(t2, t);
		}

		public void A02()
		{
			// RAZEM goes in the street column. Every numeric column shows its sum from t2, the
			// price slots included. The last cell adds the four summed value columns, so it equals
			// the sum of the combined values A01 printed per row.
			this.DruP("p02", "", "", "RAZEM", t2[3], t2[4], t2[5], t2[6], t2[7], t2[8], t2[9], t2[10], t2[11], t2[12], t2[13], t2[14], t2[5] + t2[8] + t2[11] + t2[14]);
		}

		//--------------------
		//-¦-Gen-¦-
		public void A99()
		{
			// The shared settings are assigned once into base fields and passed by position to
			// every WARS call, so changing one of them, such as maxLength, affects each field
			// declared after it. Each field passes its SQL expression three times plus a caption.
			// The quantity fields pass 1 instead of widocznosc (3) and an empty string instead of
			// oper.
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
			// Filters on w.data, the date of the zallelor_wywoz row, using a MonthCalendar input.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList,
			dropDownStyle, maskEdit, "w.data", "w.data", "w.data", widocznosc,
			"Data wywozu (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			// The fourth argument here is a query instead of choiceList. It reads sl_trasa ordered
			// by numer, returning cykl as v and numer joined to cykl as k, and the field filters
			// on sl.cykl, the column the report groups by.
			WARS("TextBox", maxLength, numLength, dotLength,
			 "select cykl as v, numer||'  '||cykl as k from sl_trasa order by numer ",
			 dropDownStyle, maskEdit, "sl.cykl",
			"sl.cykl",
			"sl.cykl", widocznosc, "Trasa", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);

			// skrot is left unqualified, the same way A90's SELECT list names it.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList,
			dropDownStyle, maskEdit, "skrot", "skrot",
			"skrot", widocznosc, "Skrót nazwy kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList,
			dropDownStyle, maskEdit, "s.ulica_odb", "s.ulica_odb", 
			"s.ulica_odb", widocznosc, "Ulica odbioru", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			// s.ilosc1 is the per-entry column, not the summed report column. Used inside A90's
			// WHERE clause, it would act on single entries before they are grouped and summed.
			WARS("Currency", maxLength, numLength, dotLength, choiceList,
			dropDownStyle, maskEdit, "s.ilosc1", "s.ilosc1", "s.ilosc1",
			1, "Ilość 120l", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

			WARS("Currency", maxLength, numLength, dotLength, choiceList,
			dropDownStyle, maskEdit, "s.ilosc2", "s.ilosc2", "s.ilosc2",
			1, "Ilość 240l", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

			WARS("Currency", maxLength, numLength, dotLength, choiceList,
			dropDownStyle, maskEdit, "s.ilosc3", "s.ilosc3", "s.ilosc3",
			1, "Ilość 1,1m3", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			this.ComboRokMc(true);
			this.ComboRokMc2(true);
		}

		//-----------------
		public override void Init()
		{
			// Each Rtf call adds one column to its row key, giving a width written as nX or a
			// number format, a font, an alignment, a boolean and three colours. The x00 to x04
			// keys have three columns each (37, 5 and 43 wide). The p21, p22, p00, p01, P01 and
			// p02 keys have sixteen each, in the order in which A91, A01 and A02 pass their
			// values.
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
			// Heading widths are 3, 33 and 33, then four groups of 6, 6 and 8, then a final 8,
			// lining up with the three-cell groups A91 prints.
			this.Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 repeats the sixteen widths in red, with Alignment.NotSet on its numeric columns.
			this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "8X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "8X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "8X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "6X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "8X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "8X", Fonts.Arial8, Alignment.NotSet, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Quantity and price columns use ######. Value columns use a format with positive,
			// negative and zero sections separated by semicolons, grouping digits in threes with
			// spaces and showing 0.00 for zero.
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 repeats p01 column for column. Later in Init the two are formatted alike except
			// for the first FormatRow argument, which is 0 for P01 and 1 for p01.
			this.Rtf("P01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Apart from the false flag on its first column, p02 matches p01 here. It also gets
			// SeparatorBeforeFirstColumn false and borders whose first argument is 2 instead of 0.
			this.Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "33X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rozmiar(0, 0);
			this.MarginesInit(1, 5, 5, 2);
			this.Orientacja(true);
			this.Skala(1, 100);
			this.SeparatorBeforeFirstColumn("x04", false);
			// x01 is the only x row given a top border; x01 and x04 both get bottom borders.
			this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			this.SeparatorBeforeFirstColumn("p02", false);
			this.FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p21", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p22", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			// The second border argument matches each key's column count: 3 for the x rows and 16
			// for the p rows.
			this.TopBorder("p01", 0, 16, 0, 4, KnownColor.Black);
			this.BottomBorder("p01", 0, 16, 1, 4, 0, KnownColor.Black);
			this.TopBorder("P01", 0, 16, 0, 4, KnownColor.Black);
			this.BottomBorder("P01", 0, 16, 1, 4, 0, KnownColor.Black);
			this.TopBorder("p02", 2, 16, 0, 4, KnownColor.Black);
			this.BottomBorder("p02", 2, 16, 1, 4, 0, KnownColor.Black);
			this.TopBorder("p21", 0, 16, 0, 4, KnownColor.Black);
			this.BottomBorder("p21", 0, 16, 1, 4, 0, KnownColor.Black);
			this.TopBorder("p22", 0, 16, 0, 4, KnownColor.Black);
			this.BottomBorder("p22", 0, 16, 1, 4, 0, KnownColor.Black);
		}
	}
}

#pragma warning restore 1591
