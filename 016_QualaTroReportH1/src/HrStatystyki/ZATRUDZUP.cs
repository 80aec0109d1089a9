/*
 * Builds a monthly headcount report. For each day of the chosen month it counts the employees a
 * statistics query returns, splits them by working-time fraction and sums their FTE, then prints
 * one row per day and a month average. A99 declares the filter controls, A90 reads the month
 * length and assembles the SQL in s1, A91 sets the titles and prints the column headers, and Init
 * defines the row layouts. A00 drives the run: it runs steps 90 and 91, stops if result was
 * cleared, then executes s1 once per day. State passes between these methods through shared fields
 * such as s1, ROKMC, result and the counters.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
	public class ZATRUDZUP : ReportBase
	{
		/// <summary>
		/// Holds a one-element table whose first item is either an empty string (no statistic
		/// chosen) or the opis text looked up for the chosen statistic. A90 reads only index 0.
		/// </summary>
		dynamic WARUNEK;

		/// <summary>
		/// Declares the selection controls in the order they are passed to WARS. The default values
		/// set first are shared by every control below, so changing one here changes all of them.
		/// </summary>
		public void A99()
		{
			p1 = 0;
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "kon";
			fieldName = "kontr.nip";
			parName = "nip";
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
			grupstan = @"select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			from ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'";

			// Lists the active STATZUP2 dictionary positions: lporz becomes the stored value and
			// kods the visible text. A90 later uses that same lporz to fetch the position's opis.
			s2 = @"
            	select  p.lporz as v,p.kods as k
            	from ka_slownik s
            	left join ka_slownik_poz p on s.id=p.id_ka_slownik
            	where s.kods='STATZUP2' and p.status=false order by p.lporz
            	";
			// The chosen lporz ends up in numer. It has no SQL column, so it never enters
			// WarSelekt directly and is handled by A90 instead.
			WARS("ComboBox", maxLength, numLength, dotLength, s2, dropDownStyle, "C", "numer", "", "", widocznosc, "Wybierz rodzaj statystyki", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			// These controls name columns of the statistics result (x.kategoria, x.stanowisko,
			// dzial, plec), so a value entered here becomes a condition on the query rows.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "x.kategoria", "kategoria", widocznosc, "Kategoria ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


			stan = "select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";

			WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, "C", "stanowisko", "x.stanowisko", "stanowisko", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			dz = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		join ka_slownik_poz poz on poz.id_ka_slownik = sl.id and sl.kods = 'DZIAŁ' ";

			WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dział- aktualny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "plec", "plec", "plec", widocznosc, "Płeć", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			// Adds the year and month pickers that feed rokKala and mcKala, which A00 copies into
			// _rok and _mc.
			ComboRokMc(true);
		}

		/// <summary>
		/// Reads the number of days in _rok/_mc into ROKMC and sets WARUNEK. It then builds s1, the
		/// per-day query, which A00 runs with a date parameter.
		/// </summary>
		public void A90()
		{
			SqlSetCommand("select place.maxday(:r::int2,:m::int2)::int2");
			SqlAddParameter("r", _rok);
			SqlAddParameter("m", _mc);
			SqlOpenQuery(0);
			ROKMC = ReadSelect(0);
			// When no statistic is chosen, the user is asked whether to continue. A reply of 6
			// continues. Any other reply sets result to false and returns before s1 is built, so
			// A00 stops at its result check.
			if (IsEmpty(numer))
			{
				k = ShowM("Nie wybrano żadnego oddziału - kontynuować ?", "Kadry", 4, 1);
				if (k == 6)
					result = true;
				else
				{
					result = false;
					return;
				}
				// An empty first element makes the regex condition below be skipped.
				WARUNEK = Tabl("");
			}
			else
			{
				// Looks up the opis of the dictionary position whose lporz matches numer. That
				// text becomes the regex pattern.
				s3 = @"
            	    select  p.opis
            	    from ka_slownik s
            	    left join ka_slownik_poz p on s.id=p.id_ka_slownik
            	    where s.kods='STATZUP2' and p.status=false and p.lporz=:lp::int2
            	";
				SqlSetCommand(s3);
				SqlAddParameter("lp", numer);
				SqlOpenQuery(0);

				WARUNEK = ReadSelect(0);
			}
			// The inner join to pl_listy keeps only employees who have an agreement on a payroll
			// list of type 'P' for the same year and month. kodnps maps the sixth character of
			// kod_ubezp: '1' gives '3', '2' gives '2', '3' gives '1', and anything else gives '0'.
			// The trailing "WHERE true" gives each inserted condition a final operand for its AND.
			s1 = @"
            	select
            	    x.id,
            		etatc,
            		etatn,
            		kod_ubezp,
            		case when substring(kod_ubezp from 6 for 1)='1' then '3'
            		     when substring(kod_ubezp from 6 for 1)='2' then '2'
            		     when substring(kod_ubezp from 6 for 1)='3' then '1'
            	    else '0' end as kodnps,
            		zawieszony,
            		d_start,
            		um_end,
            		x.nazwisko,
            		x.imie,
            		x.nr_prac,
            		prac,
            		d_end,
            		dzial,
            		grupa_st,
            		grupa,
            		sub8
            		from kadry.statystyki(:_data::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
                 	left join pl_listy_spec ls on ls.id_ka_umowy=x.id_umowy and rok=:r and mc=:m
            	    join pl_listy l on l.id=ls.id_pl_listy and rodzaj_wypl='P'
            		WHERE true
            ";

			// Each insertion goes directly after WHERE, so the condition added last comes first.
			// With both added, the clause reads: regex condition AND selection AND true.
			if (WarSelekt != "")
			{
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}

			if (WARUNEK[0] != "")
			{
				// Matches the regex (~) against "list number,employee number". Single quotes in
				// the pattern are doubled so it stays a valid SQL string literal.
				s1 = Replace(s1, "WHERE", "WHERE nr_listy||','||nr_prac~'" + Convert.ToString((object)WARUNEK[0]).Replace("'", "''") + "' AND ");
			}
		}

		/// <summary>
		/// Sets the report title and month caption, then runs the common header algorithm. The
		/// selection is printed only while A00 holds selekcja true. The two DruP calls print the
		/// column titles, ten cells each, in the same order as the p04 data row.
		/// </summary>
		public void A91()
		{
			raport_strona = false;
			raport_move = true;
			raport_nazwa = "Statystyki - zatrudnienie w etatach";
			raport_nazwa_rm1 = MiesiacRok(_mc, _rok);
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			RunAlgor("NAGLOWEK0");
			if (selekcja)
				DruSel();
			LineMove(1, 2);

			DruP("p01", "Dzień   ", "Pracownicy ", "   ", "", " ", "Ogółem pracownicy w wymiarach  ", " ", " ", "    ", "Średnie zatrud.   ");
			DruP("p02", "miesiąca", "razem       ", "1/1", "7/8", "3/4", "7/10", "1/2", "6/10                 ", "Inny", "w etatach ");

		}

		/// <summary>
		/// Entry point. Step 90 must run before the loop because it sets ROKMC and s1. selekcja is
		/// true only around step 91, so the selection is printed once, at the top.
		/// </summary>
		public void A00()
		{
			result = true;
			lp = 0;
			etat_srednia = 0;
			sum_etat_srednia = 0;
			sum_srednia = 0;
			// The six fraction labels are compared as text with the etatc column. prac has seven
			// counters: one per label plus a last slot for any other value.
			etat = Tabl("1/1", "7/8", "3/4", "7/10", "1/2", "6/10");
			prac = Tabl(0, 0, 0, 0, 0, 0, 0);
			_rok = rokKala;
			_mc = mcKala;
			raport = "ZATRUDZUP";
			RunAlgor(raport, 90);
			selekcja = true;
			RunAlgor(raport, 91);
			selekcja = false;
			Header(raport, 91);
			Footer(raport, 92);
			// A90 sets result to false when the user declines to continue, and the report then
			// prints no rows.
			if (!result)
				return;
			// ROKMC[0] is the month length, so there is one printed row per calendar day.
			j = ToInt(ROKMC[0]);
			for (var i = 1; i <= j; i++)
			{
				// The counters are reset for each day, so every row shows that day alone, while
				// the sum_ fields accumulate across days.
				prac = Tabl(0, 0, 0, 0, 0, 0, 0);
				etat_srednia = 0;
				int n = 0;
				// Builds the date as year followed by a two-digit month and day. For example,
				// month 3 and day 5 give "03" and "05".
				_d = ToString(_rok) + PadLeft(ToString(_mc), 2, "0") + PadLeft(ToString(i), 2, "0");

				SqlSetCommand(s1);
				SqlAddParameter("_data", _d);
				SqlAddParameter("r", _rok);
				SqlAddParameter("m", _mc);

				SqlOpenQuery(1);
				dynamic fp;
				while (SqlRead(1, out fp))
				{
					var f = false;
					// fp[2] is etatn, the numeric FTE. It is summed before classification, so rows
					// whose fraction is not one of the six labels still count toward the FTE
					// total.
					etat_srednia = etat_srednia + fp[2];
					// Setting l to 6 stops the loop after the first matching label, so each row
					// increments exactly one counter.
					for (var l = 0; l < 6; l++)
						if (fp[1] == etat[l])
						{
							prac[l] = prac[l] + 1;
							f = true;
							l = 6;
						}
					if (!f)
						prac[6] = prac[6] + 1;
					// n counts every returned row, so it equals the sum of the seven prac
					// counters.
					n = n + 1;
				}


				lp = lp + 1;
				// lp rises by one per iteration, so it matches the day number i.
				DruP("p04", ToString(lp), n, prac[0], prac[1], prac[2], prac[3], prac[4], prac[5], prac[6], etat_srednia);
				sum_etat_srednia = sum_etat_srednia + etat_srednia;
				sum_srednia = sum_srednia + n;
			}
			// Both averages divide by the number of days in the month, and multiplying by a
			// decimal first forces decimal division. For example, a total of 300 employee-days
			// over 30 days gives 10.00.
			wsk = Round(ToDecimal(1.0) * sum_etat_srednia / j, 2);
			var w2 = Round(ToDecimal(1.0) * sum_srednia / j, 2);
			// The average headcount goes under the "razem" column and the average FTE goes in the
			// last column. The fraction columns stay blank.
			DruP("p05", "Średnia:", w2, "", "", "", "", "", "", "", wsk);
		}

		/// <summary>
		/// Defines the cell formats for each row key. The calls for one key define its columns in
		/// order, and p01, p02, p04 and p05 each have ten entries, the same number of values A91
		/// and A00 pass for those rows.
		/// </summary>
		public override void Init()
		{
			// x00 to x04 each use three columns of widths 45X, 5X and 37X, and differ only in
			// alignment and the boolean flag.
			Rtf("x00", "45X", Fonts.CourierNew10, Alignment.AlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.AlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.AlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "45X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "45X", Fonts.CourierNew10, Alignment.AlignRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.AlignCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "45X", Fonts.CourierNew10, Alignment.AlignRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.AlignRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "45X", Fonts.CourierNew10, Alignment.AlignRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.AlignCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.AlignCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The employee-total column format has 0 in its zero section, while the per-fraction
			// columns leave the zero section empty. The final column uses two decimal places for
			// FTE.
			Rtf("p04", "#######", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;0 }", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{## ### ###0.00;-## ### ###0.00;0 }", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In the summary row, the second and last cells use two-decimal formats because they
			// receive the rounded averages.
			Rtf("p05", "#######", Fonts.Arial9Bold, Alignment.AlignCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## ### ###0.00;-## ### ###0.00; }", Fonts.Arial9Bold, Alignment.AlignRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.AlignRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{## ### ###0.00;-## ### ###0.00; }", Fonts.Arial9Bold, Alignment.AlignRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// These row settings and borders give the data rows p04 and p05 the same borders as
			// the header rows p01 and p02, spanning columns 0 to 10.
			Skala(1, 100);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 10, 0, 3, KnownColor.Black);
			BottomBorder("p01", 0, 10, 0, 3, 0, KnownColor.Black);
			TopBorder("p02", 0, 10, 0, 3, KnownColor.Black);
			BottomBorder("p02", 0, 10, 0, 3, 0, KnownColor.Black);
			TopBorder("p04", 0, 10, 0, 3, KnownColor.Black);
			BottomBorder("p04", 0, 10, 0, 3, 0, KnownColor.Black);
			TopBorder("p05", 0, 10, 0, 3, KnownColor.Black);
			BottomBorder("p05", 0, 10, 0, 3, 0, KnownColor.Black);
		}
	}
}
