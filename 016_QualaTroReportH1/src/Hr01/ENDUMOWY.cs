/*
 * Builds a list of employees whose contract agreement ends within a chosen range of months. A99
 * declares the selection inputs. A00 drives the run: it sets up column toggles, resets the row
 * counter, runs routine 90 and header 91 while selekcja is true, then sorts the opened result into
 * t. A90 builds and opens the SQL, A91 sets the title and prints two heading rows, and A01 prints
 * one numbered detail row from t. Init defines widths, fonts and borders for the row styles that
 * DruP fills, so column counts there must match the values passed in A91 and A01.
 */
using System.Drawing;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.Hr01
{
	/// <summary>
	/// Report class whose behaviour comes entirely from the ReportBase helpers it calls; the
	/// numbered A-methods share state through inherited fields such as s1, sort, p and t.
	/// </summary>
	public class ENDUMOWY : ReportBase
	{

		/// <summary>
		/// Assembles the query text in s1, substitutes the sort expression and optional user
		/// filter, binds the four period parameters and opens the query.
		/// </summary>
		public void A90()
		{

			// Each contract takes its latest agreement with d_od up to the last day of the b
			// month, built from b_rok, b_mc and place.maxday. It also takes the latest engagement
			// (etatc) dated up to that same day. The end date is least(d_do, d_rozwiazania), and
			// PostgreSQL's least ignores NULLs. The row tuple comparison is lexicographic, so a
			// range from month 11 to month 2 of the next year also takes months 12 and 1.
			// Contracts with no matching agreement get a NULL u.d_do and drop out.
			s1 =
			@"
            	SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			per.pesel,
            			etatc,
            			um.d_start,
            			um.d_end,
            			u.d_od,
            			u.d_do,
            			sortuj,
                        dz.kods
            	FROM ka_umowy um
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	LEFT JOIN
            	    (SELECT DISTINCT ON (id_ka_umowy)  id_ka_umowy,d_od,least(d_do,d_rozwiazania) as d_do
            		from ka_umowa
            		WHERE d_od <= (:b_rok||'-'||:b_mc||'-'||place.maxday(:b_rok ::int2,:b_mc ::int2))::date
            		ORDER BY id_ka_umowy,d_od DESC
            		) u ON u.id_ka_umowy=um.id
            	LEFT JOIN
            	    (SELECT DISTINCT ON (id_ka_umowy) id_ka_umowy, etatc
            		FROM ka_angaze
            		JOIN ka_umowy u ON u.id = id_ka_umowy
            		WHERE d_angazu <= (:b_rok||'-'||:b_mc||'-'||place.maxday(:b_rok ::int2,:b_mc ::int2))::date
            		ORDER BY id_ka_umowy,d_angazu DESC) ang ON ang.id_ka_umowy=um.id
            	LEFT JOIN (SELECT dz.kods, dz.opis
                             FROM ka_slownik s
                              LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND s.kods::text = 'DZIAŁ'::text) dz ON um.dzial::text = dz.kods::text
                where per.prac='P' and ((SELECT EXTRACT(YEAR FROM u.d_do::date)),(SELECT EXTRACT(MONTH FROM u.d_do::date))) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY sortuj";

			// The literal word sortuj in the ORDER BY and SELECT list is the placeholder replaced
			// here. An empty sort, "N" and any unknown code all give surname-then-first-name
			// order.
			if (IsEmpty(sort))
			{
				s1 = Replace(s1, "sortuj", "per.nazwisko||per.imie ");
			}
			else if (sort == "E")
			{
				s1 = Replace(s1, "sortuj", "per.nr_prac ");
			}
			else if (sort == "N")
			{
				s1 = Replace(s1, "sortuj", "per.nazwisko||per.imie ");
			}
			else if (sort == "U")
			{
				// "U" orders by the text of the end date and then by name, so ties on date fall
				// back to name order.
				s1 = Replace(s1, "sortuj", "u.d_do::text||per.nazwisko||per.imie ");
			}
			else
			{
				s1 = Replace(s1, "sortuj", "per.nazwisko||per.imie ");
			}

			// WarSelekt is spliced in front of the main filter as "where <WarSelekt> AND
			// per.prac=...", so it must be a complete boolean expression on the query's aliases,
			// such as per.nazwisko.
			if (WarSelekt != "")
				s1 = Replace(s1, "where", "where " + WarSelekt + " AND ");
			// The command must be set before parameters are added, and both before SqlOpenQuery,
			// since the parameters bind to the command text just set.
			SqlSetCommand(s1);
			// The a pair gives the lower bound of the month range and the b pair the upper bound;
			// the b pair also sets the cutoff day used inside both subqueries.
			SqlAddParameter("a_rok", rokKala);
			SqlAddParameter("a_mc", mcKala);
			SqlAddParameter("b_rok", rokKalb);
			SqlAddParameter("b_mc", mcKalb);
			SqlOpenQuery(0);
		}
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Kończące się umowy";
			raport_selekcja = true;
			// The two title parts show the start and end months of the selected range.
			raport_nazwa_rm1 = (this).MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = (this).MiesiacRok(mcKalb, rokKalb);
			RunAlgor("NAGLOWEK0");
			// Both heading rows pass ten values, one per column of the p21 and p22 layouts defined
			// in Init; the second row carries the continuation words of the split labels.
			DruP("p21", "Lp.", "Numer  ", "Nazwisko i imię", "Pesel", "Etat", "Data     ", "Data      ", "Data um  ", "Data um.", "Dział");
			DruP("p22", "   ", "       ", "               ", "     ", "", "przyjęcia", "zwolnienia", "od       ", "do      ", "");
		}
		public void A00()
		{
			// One toggle per printed column, p00 to p09, in the same order as the values in A01.
			ColumnHide("p00", "Lp", true);
			ColumnHide("p01", "Numer", true);
			ColumnHide("p02", "Nazwisko i imię", true);
			ColumnHide("p03", "Pesel", true);
			ColumnHide("p04", "Etat", true);
			ColumnHide("p05", "Data zatr.", true);
			ColumnHide("p06", "Data Zwoln.", true);
			ColumnHide("p07", "Data um, od", true);
			ColumnHide("p08", "Data um. do", true);
			ColumnHide("p09", "Dział", false);
			// Resets the line number that A01 increments, so numbering restarts at 1 on every run.
			p = 0;
			// selekcja is true only while the query and header routines run, and is cleared before
			// the data is sorted into t.
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja = false;
			// The order and accumulation tables are both built with Tabl(0) and handed to
			// SqlSorti, which loads the sorted result into t.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}
		public void A01()
		{
			// Running line number; with three result records the rows print 1, 2 and 3.
			p = (p + 1);
			// Query columns map by index: 0 nr_prac, 1 and 2 surname and first name joined with a
			// space, 3 pesel, 4 etatc, 5 and 6 contract start and end, 7 and 8 agreement start and
			// end, and 10 kods. Index 9 is the sort expression and is not printed.
			DruP("p01", p, t[0], ((t[1] + " ")
						+ t[2]), t[3], t[4], t[5], t[6], t[7], t[8], t[10]);
		}
		public void A02()
		{
			// Only sets x to 1.
			x = 1;
		}

		/// <summary>
		/// Declares the selection form: two text filters, the sort choice and the two year-month
		/// pickers.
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
			// These two fields use the shared size and colour settings above and filter on
			// per.nr_prac and per.nazwisko, the aliases used in A90's query.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The combo's values N, E and U match the sort codes A90 tests. Its empty column
			// arguments keep it out of the SQL filter.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'U' as v, 'Data zakończenie umowy' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// Both year-month pickers are enabled, one for each end of the period bound as
			// a_rok/a_mc and b_rok/b_mc.
			ComboRokMc(true);
			ComboRokMc2(true);
		}
		public override void Init()
		{
			// The x00 to x04 styles each define three columns of widths 37, 5 and 43.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.BottomRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.BottomRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.BottomRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.BottomRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.BottomCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.BottomCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 and p22 define the same ten column widths (4, 6, 33, 12, 4, 10, 9, 9, 8, 8), so
			// the two heading rows line up.
			Rtf("p21", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "33X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "33X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "10X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 defines ten columns drawn in red.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "33X", Fonts.Arial8, Alignment.BottomCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 is the detail row filled by A01: number and employee columns first, then the
			// four dates with a date format, then the department code.
			Rtf("p01", "4X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "34X", Fonts.Arial8, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "12X", Fonts.Arial8, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "12X", Fonts.Arial8, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rozmiar(0, 0);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// Row formats and borders are applied after all column definitions for p01, p21 and
			// p22.
			FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
			BottomBorder("p01", 0, 10, 1, 2, 0, KnownColor.Black);
			TopBorder("p21", 0, 10, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 10, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 10, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
		}
	}
}
