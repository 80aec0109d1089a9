/*
 * Prints the document declaration report: a numbered table of registers read from an SQL query.
 * A00 drives the run: it names the columns, resets the row counter, calls RunAlgor with step
 * numbers 90 and 91, which match A90 and A91 here, and then walks the query rows through SqlSorti.
 * A90 builds and opens the query, and A91 prints the page heading and the two-line column titles.
 * A01 prints one data row, taking its values from t and the shared counter p1. Init declares the
 * cell layouts of the x and p row styles that these methods print into.
 */
#pragma warning disable CS0105
using QualaTro.Algor;
using System.Drawing;
using QualaTro.Report.N1;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.N1.NaButtony
{
    /// <summary>
    /// An algor to produce deklaracja dokumentów 
    /// </summary>
    public class NA01DRU : ReportBase
    {
        /// <summary>
        /// Builds the data query in s1 and opens it, so it must run before the rows are walked in
        /// A00.
        /// </summary>
        public void A90() 
        {
			// The query text keeps ":select" as its FROM source and aliases it as xxx. Its five
			// output columns, in order, become t[0] to t[4] in A01. The two CASE expressions turn
			// the b_cena and b_kody flags into 'Tak' or an empty string.
			s1 = @"
            	SELECT 	xxx.rejestr,
            		   	xxx.nazwa,
            		   	aslin,
            		   	case when xxx.b_cena then 'Tak' else '' end,
            		   	case when xxx.b_kody then 'Tak' else '' end
            	FROM :select
            	JOIN na_aslin sl ON sl.id = xxx.id_na_aslin
            	LEFT JOIN mg_rejestry rej ON rej.id = xxx.id_mg_rejestry
            	LEFT JOIN na_cennik cen ON cen.id = xxx.id_na_cennik
            	ORDER BY xxx.rejestr
            	";
			// The command is set first, and SqlOpenQuery then runs that text.
			SqlSetCommand(s1);
			SqlOpenQuery();
        }
        /// <summary>
        /// Prints the page heading and then the two title rows of the table.
        /// </summary>
        public void A91()
        {
			/* Druk nagłówka */
			raport_strona = true;
			// These flags and names are set before NAGLOWEK0 runs with 0, and the two rm names are
			// cleared to empty strings.
			raport_move = true;
			raport_nazwa = (object)"Deklaracja dokumentów";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0", 0);
			// Each column title is split over the rows p21 and p22. For example, "Uwzg." over
			// "ceny " and "Obsł.  " over "kod.kr." read as two-line titles. Each call passes six
			// values, one for each of the six cells declared for these rows in Init.
			DruP("p21", "Lp.", "Rejestr", "Nazwa", "Wyróżnik", "Uwzg.", "Obsł.  ");
			DruP("p22", "   ", "       ", "     ", "        ", "ceny ", "kod.kr.");
        }
        /// <summary>
        /// Sets up and runs the whole report: column names, counter, query, heading, header and
        /// footer, then the row loop.
        /// </summary>
        public void A00()
        {
			/* Drukowanie */
			ColumnHide("p00", "Lp", true);
			ColumnHide("p01", "Rejestr", true);
			ColumnHide("p02", "Nazwa", true);
			ColumnHide("p03", "Wyróżnik", true);
			ColumnHide("p04", "Uwzględniać ceny", true);
			ColumnHide("p05", "Obsługa kodów kreskowych", true);
			// p1 is the "Lp." counter, so the first data row prints 1.
			p1 = 1;
        	raport = "NA01DRU";
			RunAlgor(raport, 90);
			// selekcja is true only while step 91 runs, and it is false again before Header and
			// Footer are set.
			selekcja = true;
			RunAlgor(raport, 91);
			selekcja = false;
			Header(raport, 91);
			Footer(raport, 92);
			// Both tables come from Tabl(0) and are passed with the row prefix "t" to SqlSorti,
			// which walks the query rows.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
        }
        /// <summary>
        /// Prints one query row in the p01 style and then advances the counter. For example, the
        /// third row prints 3 and leaves p1 at 4.
        /// </summary>
        public void A01()
        {
			// The values follow the SELECT order: register, name, aslin, price flag, barcode flag.
			DruP("p01", p1, t[0], t[1], t[2], t[3], t[4]);
			p1 += 1;
        }
        /// <summary>
        /// Declares, for each row style, one Rtf call per cell in left-to-right order, then sets
        /// that row's borders and spacing.
        /// </summary>
        public override void Init()
        {
			// The x00 to x04 rows each have three cells, given as "37X", "5X" and "43X". Only the
			// alignment and the bold flag change between them.
			Rtf("x00", "37X", Fonts.CourierNew11, Alignment.bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew11, Alignment.bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew11, Alignment.bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew11, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew11, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew11, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew11, Alignment.top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew11, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew11, Alignment.bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew11, Alignment.top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew11, Alignment.middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew11, Alignment.top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew11, Alignment.top, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew11, Alignment.bottom, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew11, Alignment.bottom, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The p21, p22, p00 and p01 rows each have six cells, "3X", "7X", "31X", "7X", "7X"
			// and "7X". These match the six values passed to DruP.
			Rtf("p21", "3X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "31X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "31X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p00 the cells are drawn in red, and only the first cell has the flag set to
			// false.
			Rtf("p00", "3X", Fonts.CourierNew10, Alignment.bottom, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.CourierNew10, Alignment.bottom, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "31X", Fonts.CourierNew10, Alignment.bottom, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.CourierNew10, Alignment.bottom, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.CourierNew10, Alignment.bottom, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.CourierNew10, Alignment.bottom, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p01", "3X", Fonts.CourierNew10, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "31X", Fonts.CourierNew10, Alignment.bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.CourierNew10, Alignment.middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The x rows are formatted in dark slate gray and the p rows in black. FormatRow,
			// TopBorder and BottomBorder are applied per row name after all its cells are
			// declared.
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p00", false);
			// p01, p21 and p22 get the same border calls and differ only in the first FormatRow
			// argument: 4, 2 and 1.
			FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew11, KnownColor.Black);
			TopBorder("p01", 0, 6, 0, 3, KnownColor.Black);
			BottomBorder("p01", 0, 6, 1, 3, 0, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew11, KnownColor.Black);
			TopBorder("p21", 0, 6, 0, 3, KnownColor.Black);
			BottomBorder("p21", 0, 6, 1, 3, 0, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew11, KnownColor.Black);
			TopBorder("p22", 0, 6, 0, 3, KnownColor.Black);
			BottomBorder("p22", 0, 6, 1, 3, 0, KnownColor.Black);
        }
    }
}
