/*
 * Sets up cell and row styling for the WPLATPAR report. Rtf registers one column spec at a time
 * under a row key, then FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn adjust
 * whole rows. Each p row gets seven specs, matching the seven values WPLATPAR.cs prints for a data
 * line (p01), the sum line (p02) and the two header lines (p21, p22). The x and v rows get three
 * specs each. A spec only reaches a printed row if its key matches the key used by the printing
 * call exactly.
 */
using QualaTro.Algor;
using QualaTro.Report.M1;
using System.Drawing;


namespace QualaTro.Report.M1.MgStrefa2
{
	public partial class WPLATPAR: ReportBase	
	{
		/// <summary>
		/// Works only by side effects on the ReportBase styling. The seven p01 specs line up with
		/// DruY's arguments in A01: counter, date, parkomat, number, then three amounts. That is
		/// why the date pattern is second and the numeric pattern fills the last three slots.
		/// </summary>
		public override void Init() 
		{
			// All x rows use Tahoma10 on DarkSlateGray with White as the last colour and specs
			// 37X, 5X and 43X. Rows x00 to x03 differ only in the alignment of each column.
			Rtf("x00","37X",Fonts.Tahoma10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X",Fonts.Tahoma10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X",Fonts.Tahoma10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","37X",Fonts.Tahoma10,Alignment.Near,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X",Fonts.Tahoma10,Alignment.Near,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X",Fonts.Tahoma10,Alignment.Near,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","37X",Fonts.Tahoma10,Alignment.Far,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X",Fonts.Tahoma10,Alignment.Near,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X",Fonts.Tahoma10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","37X",Fonts.Tahoma10,Alignment.Far,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X",Fonts.Tahoma10,Alignment.Near,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X",Fonts.Tahoma10,Alignment.Far,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			// x04 is the only x row that passes false in the flag argument, for all three of its
			// columns.
			Rtf("x04","37X",Fonts.Tahoma10,Alignment.Far,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X",Fonts.Tahoma10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X",Fonts.Tahoma10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			// v02 uses a different font for each column (Verdana8, Verdana8Bold, Verdana9), all
			// left aligned and in black.
			Rtf("v02","15X",Fonts.Verdana8,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("v02","32X",Fonts.Verdana8Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("v02","33X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p00 follows p01 column for column but is red, and its second column uses 11X instead
			// of the date pattern.
			Rtf("p00","3X",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","11X",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// The amount columns use a numeric pattern with two decimal places and far alignment.
			// The same pattern recurs in p01, P01 and p02.
			Rtf("p00","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// p01 is the detail row that DruY prints in A01, with the wpl.data value in the date
			// column.
			Rtf("p01","3X",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","Add.MM.yyyy",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// P01 repeats p01's column specs exactly; the two keys differ only in their FormatRow
			// and border arguments below.
			Rtf("P01","3X",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","Add.MM.yyyy",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p02 is the SUMA row printed by A02. Its first two columns pass false in the flag,
			// unlike the matching p01 and P01 columns.
			Rtf("p02","3X",Fonts.CourierNew8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","Add.MM.yyyy",Fonts.CourierNew8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","21Y",Fonts.CourierNew8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","#### ### ##0.00",Fonts.CourierNew8,Alignment.Far,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p21 and p22 are the header lines written in A91. Every cell gets text, so the amount
			// columns use 15X rather than the numeric pattern, and all cells are centred in
			// Arial8.
			Rtf("p21","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","21X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","21X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","21X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","21X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row-level settings follow the column specs. Only x04, v02 and p02 get
			// SeparatorBeforeFirstColumn, each with false.
			SeparatorBeforeFirstColumn("x04",false);
			// x01 has its own FormatRow and border arguments, while x02 and x03 share 0, 0, 5, 0,
			// 0.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("v02",false);
			FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			SeparatorBeforeFirstColumn("p02",false);
			// p01 and P01 share fonts and the 0 to 7 border range, but pass 5 and 2 respectively
			// in the same positions of FormatRow, TopBorder and BottomBorder.
			FormatRow("p01", 1, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01",0,7,0,5,KnownColor.Black);
			BottomBorder("p01",0,7,0,5,0,KnownColor.Black);
			TopBorder("P01",0,7,0,2,KnownColor.Black);
			BottomBorder("P01",0,7,0,2,0,KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
			// p02's borders start at 3 rather than 0. A02 leaves the first three cells of this row
			// empty and puts SUMA in the fourth.
			TopBorder("p02",3,7,0,5,KnownColor.Black);
			BottomBorder("p02",3,7,0,5,0,KnownColor.Black);
			// The two header rows share border settings and differ only in FormatRow's first
			// argument: 2 for p21, 1 for p22.
			FormatRow("p21", 2, 0, 0, 0, 5, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p21",0,7,0,5,KnownColor.Black);
			BottomBorder("p21",0,7,0,5,0,KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 0, 5, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p22",0,7,0,5,KnownColor.Black);
			BottomBorder("p22",0,7,0,5,0,KnownColor.Black);
		}
	}
}
