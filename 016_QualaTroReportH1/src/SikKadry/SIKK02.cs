/*
 * Produces a list of employees absent on a chosen day, split into leave (U) and other absence (C).
 * A99 declares the day prompt bound to datastan, with today as its default. A00 fills in today
 * when datastan is empty and checks the date with a database valid_data call. It then resets the
 * row counter, runs steps 90 and 91 of raportShort, and hands the rows to SqlSorti under the name
 * t. A90 selects the absences, A91 sets the title and prints header row p01, A01 prints one
 * numbered p02 row, and Init lays out the row styles those prints use.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.SikKadry
{
	/// <summary>
	/// Urlopy i chorobowe. Lista
	/// </summary>
	public class SIKK02 : ReportBase
	{
		/// <summary>
		/// Selects absences whose d_od to d_do range contains the chosen day, inclusive at both
		/// ends because of BETWEEN, and drops rows of type E. The fourth column becomes U when
		/// kutyp matches the regular expression U|N and C otherwise, so N counts as U. Ordering by
		/// 4 then 1 puts all U rows before C rows, each sorted by surname. With left joins, an
		/// absence without a matching joined row is still listed, with nulls in that row's columns.
		/// </summary>
		public void A90()
		{
			s1 = @"
            	select nazwisko,imie,kuop2,case when kutyp~'U|N' then 'U' else 'C' end,d_od,d_do
            	from ka_kurch k
            	left join ka_kcslow kc on kc.kuide=k.kuide
            	left join ka_perso p on p.id=k.id_ka_perso
            	where kutyp<>'E' and :_data::date between d_od and d_do
            	order by 4,1
            	";
			SqlSetCommand(s1);
			// The query casts :_data to date, so a time part in datastan does not affect the range
			// test.
			SqlAddParameterT("_data", datastan);
			SqlOpenQuery();
		}


		/// <summary>
		/// Sets the report options and title and runs NAGLOWEK0. It then prints the seven column
		/// labels in the same order as the values A01 prints.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Urlopy i chorobowe";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;

			RunAlgor("NAGLOWEK0");
			selekcja = true;
			DruP("p01","Lp","Nazwisko","Imię","Nieobecność","U/C","Data od","Data do");
		}


		public void A00()
		{
			if (IsEmpty(datastan))
			{
				datastan = DataNowD();
			}

			// Validation runs on query slot 3, apart from the main query. An empty first value
			// means the date was rejected, and the report stops before any query or header is
			// produced.
			SqlSetCommand(" select valid_data(:_d,null::text); ");
			SqlAddParameterT("_d", datastan);
			SqlOpenQuery(3);


			DATA = ReadSelect(3);

			if (IsEmpty(DATA[0]))
			{
				Show("Proszę podać pełną datę");
				return;
			}



			// lp numbers printed rows from 1, so it must be reset before any row is printed.
			lp = 0;
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			// TOrder and TKumul are both empty tables passed to SqlSorti with the name t, which is
			// the name A01 reads its values from.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}

		/// <summary>
		/// Prints one p02 row: the running number, then t[0] to t[5] in the query's column order.
		/// These are surname, first name, kuop2, U/C, start date and end date. The last two land in
		/// the date-formatted p02 columns set in Init.
		/// </summary>
		public void A01()
		{
			lp = lp + 1;
			DruP("p02",lp,t[0],t[1],t[2],t[3],t[4],t[5]);
		}


		/// <summary>
		/// Declares the report's prompt: a MonthCalendar bound to datastan, labelled "Stan na
		/// dzień", with operator = and the current date as its default.
		/// </summary>
		public void A99()
		{
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3; // Widocznosc, 3 - zawsze wyswitlane
			varName = "kon";
			fieldName = "magazyn";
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

			// dd comes from Now when A99 runs and is formatted as yyyy-MM-dd, so the default
			// follows the current day.
			dat = Now();
			dd = Format(dat, "yyyy-MM-dd");
			WARS
			("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle,
				maskEdit, "datastan", "", "", widocznosc, "Stan na dzień ", foreColor, backColor1,
				backColor2, gradientStyle, "=", dd, lessThen, greaterThen);

		}

		/// <summary>
		/// Each Rtf call appends one column to the named row style, in call order. x00 to x04 get
		/// three columns of widths 37, 5 and 43, and p00 to p02 get seven columns each. p02 starts
		/// with widths 3, 17, 17, 30 and 8, matching the first five values of A01, and formats the
		/// last two as yyyy-MM-dd dates. p01 uses the same first five widths for the header labels.
		/// Changing the column count of p01 or p02 must be matched in the DruP calls.
		/// </summary>
		public override void Init()
		{

			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "29X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "17X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "17X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "30X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "17Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "17Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "30Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// After the columns come the scale, per-style row formats and borders. Lines are
			// DarkSlateGray for the x styles and black for p01 and p02.
			Skala(100, 100);

			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 7, 2, 3, KnownColor.Black);
			BottomBorder("p01", 0, 7, 2, 3, 0, KnownColor.Black);
			TopBorder("p02", 0, 7, 0, 3, KnownColor.Black);
			BottomBorder("p02", 0, 7, 0, 3, 0, KnownColor.Black);


		}

	} // End SIKK02

} // End QualaTro.Report.H1.SikKadry
