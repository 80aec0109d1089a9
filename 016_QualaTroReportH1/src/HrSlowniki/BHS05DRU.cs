/*
 * Builds a printed list of day statuses. A90 sets and opens a query for year, month, day, status
 * and description; A91 sets the report title and prints a two-line column header; A00 drives the
 * run and ends with a legend for status codes 1 to 3. A01 prints one numbered row from the values
 * in t. p1 is state shared by A00 and A01: A00 sets it to 1, and A01 prints it and then increments
 * it. Init declares the cells, fonts and borders of every row style that the DruP calls name.
 */
using System.Drawing;
using QualaTro.Algor;

// ReSharper disable InconsistentNaming
namespace QualaTro.Report.H1.HrSlowniki {
	/// <summary>
	/// Methods are named A plus a number, and A00 passes 90 to RunAlgor and 91 to Header, the same
	/// numbers as in A90 and A91.
	/// </summary>
	public class BHS05DRU: ReportBase {
		
		public void A90() {
			// coalesce maps a null year to 0, so rows without a year sort ahead of every real year
			// instead of falling wherever the database places nulls. Rows within one year are
			// ordered by mc and then by dzien.
			s1 = @" SELECT rok,
            			   mc,
            			   dzien,
            			   status,
            			   opis
                    FROM :select
            	    ORDER BY coalesce(rok,0), mc, dzien";
			// s1 holds the query text, and SqlSetCommand receives it before SqlOpenQuery(0) is
			// called.
			SqlSetCommand(s1);
 			SqlOpenQuery(0);
		}

		public void A91() {
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Wykaz statusów dni";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0",0);
			LineMove(1,2);
			// The header takes two rows, p21 and p22, whose cells have the same widths as the p01
			// data rows, so each title sits over its column. Status continues as dnia in the
			// second row, and the other p22 cells are blank.
			DruP("p21","Lp.","Rok","Miesiąc","Dzień","Status","Opis");
			DruP("p22","   ","   ","       ","     ","dnia  ","    ");
			return;
		}
		
		public void A00() {
			// p1 is the Lp. number that A01 prints, so resetting it here starts the numbering at 1
			// on each run of A00.
			p1 = 1;
			raport = "BHS05DRU";
			RunAlgor(raport, 90);
			Header(raport, 91);
			tp = Tabl(2,3,4,5);
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			// t, the name passed here, is the same name as the array that A01 reads its five
			// values from.
			SqlSorti("t", TOrder, TKumul);
			// The legend follows the data. It prints two blank p06 lines and a Legenda heading,
			// then one line per status code, with the code in the 3-wide second cell and its
			// meaning in the 18-wide third cell: 1 is a weekday, 2 is Saturday and 3 is Sunday.
			DruP("p06","");
			DruP("p06","");
			DruP("p06","Legenda");
			DruP("p06","","1","Dzień powszedni");
			DruP("p06","","2","Sobota");
			DruP("p06","","3","Niedziela");
			return;
		}
		
		public void A01() {
			// Values follow the p01 cell order. p1 goes in the 4-wide Lp. cell, then t[0] to t[4]
			// fall under the Rok, Miesiąc, Dzień, Status and Opis titles printed by A91.
			DruP("p01", p1, t[0], t[1], t[2], t[3], t[4]);
			// The increment comes after printing, so the first row shows 1 and the nth row shows
			// n.
			p1 = p1 + 1;
			return;
		}
		
		public override void Init() {
			// A row's cells are listed left to right, one Rtf call per cell, in the same order as
			// the values DruP passes for that row. The x rows have three cells of 37, 5 and 43,
			// which is 85 in all.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21, p22, p00 and p01 share the widths 4, 7, 9, 7, 7 and 42, 76 in all. Changing a
			// width in one of them without the others would shift the header away from the data.
			Rtf("p21", "4X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p21", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p21", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p21", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p21", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p21", "42X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p22", "4X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p22", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p22", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p22", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p22", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p22", "42X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p00", "4X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "42X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p01", "4X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "42X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p06 has cells of 11, 3 and 18 followed by three 1-wide cells. The legend lines fill
			// at most the first three cells.
			Rtf("p06", "11X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial10, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "18X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "1X", Fonts.Arial10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "1X", Fonts.Arial10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "1X", Fonts.Arial10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p06", false);
			FormatRow("p01", 4, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 6, 0, 0, KnownColor.Black);
			BottomBorder("p01", 0, 6, 0, 0, 0, KnownColor.Black);
			// p21 and p22 get the same font, colour and border arguments and differ only in the
			// first FormatRow argument, 2 for p21 and 0 for p22.
			FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p21", 0, 6, 0, 1, KnownColor.Black);
			BottomBorder("p21", 0, 6, 0, 1, 0, KnownColor.Black);
			FormatRow("p22", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p22", 0, 6, 0, 1, KnownColor.Black);
			BottomBorder("p22", 0, 6, 0, 1, 0, KnownColor.Black);
		}
	}
}
