/*
 * Builds a fixed table layout for this report and one step that writes rows with it. Init first
 * declares row layouts under short string keys with one Rtf call per column. Five x rows (x00–x04)
 * get three Courier New 10 columns in dark slate gray, and seven p rows (p21, p22, p00–p04) get
 * seven Arial 8 columns, red for p00 and p04 and black for the rest. Init then sets row formatting
 * and top and bottom borders on most of those keys. A02 uses the p02 and p03 keys, so it depends
 * on them staying declared in Init under the same names.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKontrola
{
	public partial class ADRESKONTROL : ReportBase
	{
		/// <summary>
		/// Sets lp to zero, then calls LineMove and DruP with row keys that Init declares.
		/// </summary>
		public void A02()
		{
			// The reset comes first, so both calls below run with lp at zero whatever earlier
			// steps left in it.
			lp = 0;
			// Gets -1 and the p02 key, whose columns Init sets to Right, None, Left, Left, Center,
			// Center, Center.
			LineMove( -1, "p02" );
			// Passes the p03 key with six empty strings; p03 has the same seven alignments as p02.
			DruP( "p03", "", "", "", "", "", "" );
		}

		/// <summary>
		/// Declares every row layout first, then adds sizing, separators, row formatting and
		/// borders that refer back to those layouts by key.
		/// </summary>
		public override void Init()
		{
			// Each x row repeats the width strings 37X, 5X and 43X, in that order, for its three
			// columns. x00 aligns all three left and later gets no FormatRow or border call.
			Rtf( "x00", "37X", Fonts.CourierNew10, Alignment.Left, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x00", "5X", Fonts.CourierNew10, Alignment.Left, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x00", "43X", Fonts.CourierNew10, Alignment.Left, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );

			// x01 centres all three columns.
			Rtf( "x01", "37X", Fonts.CourierNew10, Alignment.Center, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x01", "5X", Fonts.CourierNew10, Alignment.Center, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x01", "43X", Fonts.CourierNew10, Alignment.Center, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			// x02 aligns right, centre and left, so the outer columns lean toward the narrow 5X
			// column between them.
			Rtf( "x02", "37X", Fonts.CourierNew10, Alignment.Right, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x02", "5X", Fonts.CourierNew10, Alignment.Center, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x02", "43X", Fonts.CourierNew10, Alignment.Left, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			// x03 differs from x02 only in its last column, which is aligned right instead of
			// left.
			Rtf( "x03", "37X", Fonts.CourierNew10, Alignment.Right, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x03", "5X", Fonts.CourierNew10, Alignment.Center, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x03", "43X", Fonts.CourierNew10, Alignment.Right, true,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );

			// x04 is the only row whose fifth argument is false; all other Rtf calls pass true.
			Rtf( "x04", "37X", Fonts.CourierNew10, Alignment.Right, false,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x04", "5X", Fonts.CourierNew10, Alignment.Left, false,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
			Rtf( "x04", "43X", Fonts.CourierNew10, Alignment.Left, false,
				 System.Drawing.KnownColor.DarkSlateGray,
				 System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );

			// Each p row repeats the widths 4, 35, 9, 17, 9, 11 and 13, which total 98, against 37
			// + 5 + 43 = 85 for the x rows.
			Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );
			Rtf( "p21", "35X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p21", "9X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p21", "17X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p21", "9X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p21", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p21", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );

			// p22 repeats p21 exactly, column for column.
			Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );
			Rtf( "p22", "35X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p22", "9X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p22", "17X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p22", "9X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p22", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p22", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );

			// p00 is red and has its own alignment mix: Right, Right, Left, Left, None, Center,
			// Center. Like x00, it gets no FormatRow or border call later.
			Rtf( "p00", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p00", "35X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p00", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p00", "17X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p00", "9X", Fonts.Arial8, Alignment.None, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p00", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p00", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );

			// p01 is the only black row that uses the Y suffix in place of X, on its 17, 11 and 13
			// columns.
			Rtf( "p01", "4X", Fonts.Arial8, Alignment.Right, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );
			Rtf( "p01", "35X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p01", "17Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p01", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p01", "11Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p01", "13Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );

			// p02 passes Alignment.None for its 35-wide column rather than a left, right or centre
			// value.
			Rtf( "p02", "4X", Fonts.Arial8, Alignment.Right, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );
			Rtf( "p02", "35X", Fonts.Arial8, Alignment.None, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p02", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p02", "17X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p02", "9X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p02", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p02", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );

			// p03 repeats p02 exactly, so A02 writes rows with the same column layout under both
			// keys.
			Rtf( "p03", "4X", Fonts.Arial8, Alignment.Right, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );
			Rtf( "p03", "35X", Fonts.Arial8, Alignment.None, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p03", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p03", "17X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
			Rtf( "p03", "9X", Fonts.Arial8, Alignment.Center, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );
			Rtf( "p03", "11X", Fonts.Arial8, Alignment.Center, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );
			Rtf( "p03", "13X", Fonts.Arial8, Alignment.Center, true,
				 System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,
				 System.Drawing.KnownColor.White );

			// p04 is p01 in red: the same widths, Y suffixes and alignments, with Red in place of
			// Black.
			Rtf( "p04", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p04", "35X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p04", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p04", "17Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p04", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p04", "11Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			Rtf( "p04", "13Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red,
				 System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
			// Rozmiar is called with 0, 0 after all column declarations and before any row
			// formatting.
			Rozmiar( 0, 0 );
			// x04 is given to SeparatorBeforeFirstColumn with false, matching the false it alone
			// got in its Rtf calls.
			SeparatorBeforeFirstColumn( "x04", false );
			// The formatting calls name rows by the same string keys as the Rtf calls above, so a
			// key changed in one place must be changed in every call that uses it.
			FormatRow( "x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
			// The range 0 to 3 lines up with the three columns declared for each x row.
			TopBorder( "x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray );
			BottomBorder( "x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray );
			// x02 and x03 get identical FormatRow settings; x01 and x04 differ from them in their
			// first, fourth and fifth arguments.
			FormatRow( "x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
			FormatRow( "x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
			// x04 ends the x block and gets its own BottomBorder, with the same arguments as
			// x01's.
			FormatRow( "x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
			BottomBorder( "x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray );

			// p01 and p04 share one set of FormatRow arguments, and p02 and p03 another that
			// differs only in the first argument, 1 instead of 0.
			FormatRow( "p01", 0, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black );
			FormatRow( "p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black );
			FormatRow( "p03", 1, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black );
			FormatRow( "p04", 0, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black );

			// The two p2x rows differ only in the first argument, 2 for p21 and 1 for p22.
			FormatRow( "p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black );
			FormatRow( "p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black );

			// The range 0 to 7 lines up with the seven columns declared for each p row.
			TopBorder( "p01", 0, 7, 0, 4, System.Drawing.KnownColor.Black );
			BottomBorder( "p01", 0, 7, 1, 4, 0, System.Drawing.KnownColor.Black );
			TopBorder( "p02", 0, 7, 0, 4, System.Drawing.KnownColor.Black );
			// p02's bottom border differs from those of p01, p03 and p04 only in its third
			// argument, 0 instead of 1.
			BottomBorder( "p02", 0, 7, 0, 4, 0, System.Drawing.KnownColor.Black );
			TopBorder( "p03", 0, 7, 0, 4, System.Drawing.KnownColor.Black );
			BottomBorder( "p03", 0, 7, 1, 4, 0, System.Drawing.KnownColor.Black );
			TopBorder( "p04", 0, 7, 0, 4, System.Drawing.KnownColor.Black );
			BottomBorder( "p04", 0, 7, 1, 4, 0, System.Drawing.KnownColor.Black );

			// p21 and p22 get the same top and bottom borders, using 2 in both the third and
			// fourth positions where the p0x rows use 0 or 1 and 4.
			TopBorder( "p21", 0, 7, 2, 2, System.Drawing.KnownColor.Black );
			BottomBorder( "p21", 0, 7, 2, 2, 0, System.Drawing.KnownColor.Black );

			TopBorder( "p22", 0, 7, 2, 2, System.Drawing.KnownColor.Black );
			BottomBorder( "p22", 0, 7, 2, 2, 0, System.Drawing.KnownColor.Black );
		}
	}
}
