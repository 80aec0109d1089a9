/*
 * Produces a list of projects whose status is 100, titled as closed projects, with a grand total
 * of their ordered amounts. A00 resets the running total and calls RunAlgor with 90 and Header
 * with 91, the same numbers as the query method A90 and the heading method A91. It then sorts the
 * result into t. A01 prints one p02 row per record and adds its amount to w, and A02 prints that
 * total in a p03 row. A99 declares two filter controls, for closing date and client, and Init
 * defines the cell formats for the x and p row styles.
 */
using System;
using System.Linq;

using QualaTro.Algor;
using System.Drawing;


namespace QualaTro.Report.F1.SikProjekt
{
	public class SIKP03 : ReportBase
	{
		public void A90()
		{
			// The first column builds the project number as year/register/number.suffix, with the
			// number zero-padded to four digits, so 7 becomes 0007. The status text comes from the
			// PROSTATUS dictionary, matched by comparing both codes as text. Ordering is by
			// closing date, then by that number.
			s1 = @"
             	    select rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2,
                           st.opis,
                           skrot,
            		       p.data_zamkniecia,
                           coalesce(kwota_zam,0)
            	    from produkcja.projekt p
            	    join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr
            	    left join kontr_perso kp on kp.id=p.id_kontr_perso
            	    left join kontr k on k.id=kp.id_kontr
            	    left join ( select p.kods,
                                       p.opis
            		            from firma_slownik f
            		            left join firma_slownik_poz  p on p.id_firma_slownik=f.id
            		            where f.kods='PROSTATUS' ) st on st.kods::text=p.status::text
                    WHERE p.status=100 and true
            	    order by 4,1
            	";
			// string.Replace is case-sensitive, so only the uppercase WHERE of the outer query is
			// rewritten and the lowercase where in the subquery is left alone. With a selection of
			// k.id=5 the clause becomes WHERE k.id=5 AND p.status=100.
			if (WarSelekt != "")
			{
				s1 = s1.Replace("WHERE", " WHERE " + WarSelekt + " AND ");
			}
			// The command text has to be set before the query is opened.
			SqlSetCommand(s1);
			SqlOpenQuery();
		}
		public void A91()
		{
			// Sets the page, title and selection flags for the report heading before the NAGLOWEK0
			// algorithm runs.
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie zamkniętych projektów ";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			RunAlgor("NAGLOWEK0");
			selekcja = true;
			// These are the five column captions, which line up with the five p01 cells defined in
			// Init.
			DruP("p01", "Projekt", "Status", "Klient", "Data zamkniecia", "Wartość zam.");
		}
		public void A00()
		{
			// w holds the running total that A01 adds to and A02 prints, so it has to start at
			// zero on every run.
			w = 0;
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			// TOrder and TKumul both come from Tabl(0) and are passed with the name "t" to
			// SqlSorti, which fills the t row that A01 reads.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}
		public void A01()
		{
			// t[0]..t[4] follow the order of the select list: number, status, client, closing date
			// and amount.
			DruP("p02", t[0], t[1], t[2], t[3], t[4]);
			// The query coalesces the amount, so a project with no ordered amount adds 0 instead
			// of a null.
			w = w + t[4];
		}
		public void A02()
		{
			// Only the first and last cells are filled, giving the label and the accumulated total
			// w.
			DruP("p03", "Razem", "", "", "", w);
		}
		public void A99()
		{
			// These shared settings are assigned before each WARS call and are read by both filter
			// controls that follow.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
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
			dat = Now();
			dd = Format(dat, "yyyy-MM-dd");
			// The date control filters p.data_zamkniecia with the "=" operator, and its default
			// value is today's date formatted as yyyy-MM-dd.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "p.data_zamkniecia", "p.data_zamkniecia", "p.data_zamkniecia", widocznosc, "Data zamknięcia", foreColor, backColor1, backColor2, gradientStyle, "=", this.dd, lessThen, greaterThen);
			// The client list returns id as v and the short name as k, sorted by the short name,
			// and the selected id is applied to k.id.
			sel = "select id as v,skrot as k from kontr  order by k";
			WARS("ComboBox", maxLength, numLength, dotLength, sel, dropDownStyle, maskEdit, "k.id", "k.id", "k.id", widocznosc, "Klient", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		}
		public override void Init()
		{
			// Each x style has three cells of widths 37, 5 and 43. The p styles have five cells,
			// one for each report column.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Rigth, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "36X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "34X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "36Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The date cell uses a yyyy-MM-dd pattern and the amount cell uses a three-section
			// numeric pattern for positive, negative and zero values.
			Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The total row uses bold fonts and keeps the same five-cell layout as the detail
			// rows, so the total sits under the amount column.
			Rtf("p03", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "20X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "34X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial8Bold, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Scaling and row formatting are applied after all the cells are defined, because they
			// refer to the named styles above.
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
			FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// p01, p02 and p03 get top and bottom borders over cells 0 to 5, and the heading row
			// p01 uses a different third argument from the other two.
			TopBorder("p01", 0, 5, 2, 3, KnownColor.Black);
			BottomBorder("p01", 0, 5, 2, 3, 0, KnownColor.Black);
			TopBorder("p02", 0, 5, 0, 3, KnownColor.Black);
			BottomBorder("p02", 0, 5, 0, 3, 0, KnownColor.Black);
			TopBorder("p03", 0, 5, 0, 3, KnownColor.Black);
			BottomBorder("p03", 0, 5, 0, 3, 0, KnownColor.Black);

		}
	}
}
