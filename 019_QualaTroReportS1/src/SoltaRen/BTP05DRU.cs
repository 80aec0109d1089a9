/*
 * Produces a two-part listing: a numbered line per item with its previous and new value, previous
 * and new depreciation and the difference of each, then a block of per-group sums closed by a
 * total row. A00 drives the run: it resets the line counter, runs steps 90 and 91 of this report,
 * registers 91 and 92 as page header and footer, then calls SqlSorti and afterwards prints the
 * summary itself. A01 formats one detail row from the values in t and advances lp, so lp has to be
 * reset before detail rows start. Init declares the cells of the named row styles that the DruP
 * calls fill, and each of those calls passes as many values as its style has Rtf cells.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen {
	public class BTP05DRU : ReportBase {
		/// <summary>
		/// Builds the detail query and opens it in slot 0. The result has 13 columns; A01 prints
		/// t[0] to t[11], and the first 12 columns here follow the p03 cells in that order, so
		/// adding or moving a column shifts every printed cell.
		/// </summary>
		public void A90() {
			// Each difference column wraps both operands in coalesce, so a missing value counts as
			// zero: with wzw_da_old null and wzw_da 1000 the difference is 1000 while the
			// old-value column itself stays null. The joins refer to xxx, so whatever :select
			// yields has to carry that alias. Rows come out ordered by inventory number.
			s1 =
			@"
            		select xxx.data,
                           s.nrinw,
                           s.nazwa,
                           s.grupa,
                           rodzk,
                           wzw_da_old,
                           wzw_da,
                           coalesce(wzw_da,0)-coalesce(wzw_da_old,0),
                           uzw_old,
                           uzw,
                           coalesce(uzw,0)-coalesce(uzw_old,0),
                           st_am,wsp
            		from :select
            		left join st_stewi s on s.id=xxx.id_st_stewi
            		left join st_zrodla z on z.id=xxx.id_st_zrodla
            		order by s.nrinw
            	";
			// Slot 0 holds the detail result; the summary in A00 opens its query under slot 1, a
			// different number.
			SqlSetCommand(s1);
			SqlOpenQuery(0);
		}

		/// <summary>
		/// Page header content: the title fields and the selection flag are assigned first, then
		/// step 0 of NAGLOWEK0 and DruSel run, then the column heading is printed.
		/// </summary>
		public void A91() {
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Przeszacowanie";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			RunAlgor("NAGLOWEK0", 0);
			DruSel();
			LineMove(+(1), +(2));
			// p01 and p02 form one two-line heading: each p02 label continues the p01 label in the
			// same cell, as "Wartość" over "poprzednia". Both pass 13 labels, one per cell of the
			// p03 detail row, with "Lp." over the counter column.
			DruP("p01", "Lp.", "Data   ", "Numer", "Nazwa", "Grupa", "Źródło ", "Wartość   ", "Wartość", "Różnica ", "Umorzenie ", "Umorzenie", "Różnica  ", "Stawka");
			DruP("p02", "   ", "przesz.", "inw. ", "     ", "     ", "finans.", "poprzednia", "nowa   ", "wartości", "poprzednie", "nowe     ", "umorzenia", "      ");
		}

		/// <summary>
		/// Registered by A00 as the footer step 92; it prints kon_rap as a p08 row.
		/// </summary>
		public void A92() {
			DruP("p08", kon_rap);
		}

		/// <summary>
		/// Entry step of the report; everything else in the class is reached from here or through
		/// the header and footer registered below.
		/// </summary>
		public void A00() {
			// lp numbers the detail rows from 1; A01 adds 1 after each row it prints.
			lp = 1;
			raport = "BTP05DRU";
			// Steps 90 and 91 of this report run here, numbers matching A90 and A91; selekcja is
			// true only while step 91 runs and is cleared right after it.
			RunAlgor(raport, 90);
			selekcja = true;
			RunAlgor(raport, 91);
			selekcja = false;
			// 91 and 92 are registered as header and footer only after step 91 has already run
			// once above.
			Header(raport, 91);
			Footer(raport, 92);
			pocz_rap = "";
			// Both tables come from Tabl(0) and go to SqlSorti together with "t", the name A01
			// reads its values from; the summary below starts only once SqlSorti has returned.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
			LineMove(+(5), +(2));
			// Heading of the summary block: "Grupa" sits in the sixth cell, above the group names
			// that p04 rows print in the same position, and the first five cells stay empty.
			DruP("p11", "", "", "", "", "", "Grupa", "Wartość   ", "Wartość", "Różnica ", "Umorzenie ", "Umorzenie", "Różnica  ", "");
			DruP("p12", "", "", "", "", "     ", "", "poprzednia", "nowa   ", "wartości", "poprzednie", "nowe     ", "umorzenia", "");
			// One row of sums per group plus a final row labelled 'Razem' over all rows; grupa is
			// cast to text so it unions with that literal. The eighth column is 0 for group rows
			// and 1 for the total, so ordering by 8 then 1 puts the total last and the groups in
			// text order. Difference sums coalesce each value first: old values null and 500 with
			// new 300 and 700 give old 500, new 1000, difference 500. A group whose old values are
			// all null shows a null old sum but a difference equal to its new sum.
			s2 =
			@"
            		select
            			grupa::text,
                        sum(wzw_da_old),
                        sum(wzw_da),
                        sum(coalesce(wzw_da,0))-sum(coalesce(wzw_da_old,0)),
                        sum(uzw_old),sum(uzw),
                        sum(coalesce(uzw,0))-sum(coalesce(uzw_old,0)),
                        0
            		from :select
            		left join  st_stewi s on s.id=xxx.id_st_stewi
            		group by grupa
            		union
            		select
            			'Razem',
                        sum(wzw_da_old),
                        sum(wzw_da),
                        sum(coalesce(wzw_da,0))-sum(coalesce(wzw_da_old,0)),
                        sum(uzw_old),
                        sum(uzw),
                        sum(coalesce(uzw,0))-sum(coalesce(uzw_old,0)),
                        1
            		from :select
            		order by 8, 1
            		";
			// Opened under slot 1, so it does not reuse the slot 0 number of the detail query.
			SqlSetCommand(s2);
			SqlOpenQuery(1);
			dynamic am;
			// SqlRead hands back one row of slot 1 in am per call until it returns false. Even
			// with no source rows the loop prints a 'Razem' line, because the aggregate without
			// group by still returns one row, with null sums.
			while ((SqlRead(1, out am))) {
				// Only am[0] to am[6] are printed, starting at the sixth cell; the sort key am[7]
				// is left out, and the last cell is blank.
				DruP("p04", "", "", "", "", "", am[0], am[1], am[2], am[3], am[4], am[5], am[6], "");
			}
		}

		/// <summary>
		/// Detail row: lp fills the first cell and t[0] to t[11] the rest; wsp, the 13th query
		/// column, is never printed.
		/// </summary>
		public void A01() {
			DruP("p03", lp, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11]);
			lp = lp + 1;
		}

		/// <summary>
		/// Every style below gets 13 Rtf calls, the same count as the values each DruP call for it
		/// passes in this class. Orientation, scale, separators, row formats and borders follow
		/// once all cells are declared.
		/// </summary>
		public override void Init() {
			Rtf("p00", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "28X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "24X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "24X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The second p03 cell takes the date t[0]; the third and fourth take the inventory
			// number and the name.
			Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "28Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Six amount cells: previous value, new value, value difference, previous
			// depreciation, new depreciation, depreciation difference. The format has three
			// sections in the .NET positive;negative;zero layout, the last being a space, so a
			// zero amount prints blank instead of 0.00.
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 prints summary rows: the first five cells receive empty strings, the group name
			// or 'Razem' lands in the sixth, the six sums in the amount cells and the last cell is
			// blank.
			Rtf("p04", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "8X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "27Z", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p11 and p12 carry the summary heading printed in A00, with the same 13-cell count as
			// the rows below them.
			Rtf("p11", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "8X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "8X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "24X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "5X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "8X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "8X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "24X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "5X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "4X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Orientacja(true);
			Skala(1, 96);
			// The three summary styles drop the separator before their first column, and their
			// TopBorder and BottomBorder calls use 5 and 12 where the heading and detail rows use
			// 0 and 13, matching the empty leading cells those rows print.
			SeparatorBeforeFirstColumn("p04", false);
			SeparatorBeforeFirstColumn("p11", false);
			SeparatorBeforeFirstColumn("p12", false);
			FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 13, 1, 3, KnownColor.Black);
			BottomBorder("p01", 0, 13, 1, 3, 0, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p02", 0, 13, 1, 3, KnownColor.Black);
			BottomBorder("p02", 0, 13, 1, 3, 0, KnownColor.Black);
			FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p03", 0, 13, 0, 3, KnownColor.Black);
			BottomBorder("p03", 0, 13, 0, 3, 0, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p04", 5, 12, 0, 3, KnownColor.Black);
			BottomBorder("p04", 5, 12, 0, 3, 0, KnownColor.Black);
			FormatRow("p11", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p11", 5, 12, 0, 3, KnownColor.Black);
			BottomBorder("p11", 5, 12, 0, 3, 0, KnownColor.Black);
			FormatRow("p12", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p12", 5, 12, 0, 3, KnownColor.Black);
			BottomBorder("p12", 5, 12, 0, 3, 0, KnownColor.Black);
		}
	}
}
