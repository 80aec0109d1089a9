using System.Drawing;

using QualaTro.Algor;



namespace QualaTro.Report.M1.SprzetTransport2
{
public partial class SITOPERATOR2 : ReportBase //ReportBase 
{
  /// <summary>
  /// Registers the layout of every row type. Each Rtf call adds one column to the row named by its
  /// first argument, in the order of the calls, as the trailing numbers in the existing comments
  /// show. Reordering calls within a row key therefore moves columns.
  /// </summary>
  public override void Init()
  {
	// The x00 to x04 rows have three columns with widths 37, 5 and 43, which sum to 85. The same
	// three widths are repeated on every x row so their columns line up vertically.
	Rtf("x00","37X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //x, 1
		//; "Text" Center
	Rtf("x00","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //x, 2
		//; "Text" Center
	Rtf("x00","43X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //x, 3
		//; "Text" Center
	Rtf("x01","37X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y1, 1
		//; "Text" Left
	Rtf("x01","5X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y1, 2
		//; "Text" Left
	Rtf("x01","43X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y1, 3
		//; "Text" Left
	Rtf("x02","37X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y2, 1
		//; "Text" Right
	Rtf("x02","5X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y2, 2
		//; "Text" Left
	Rtf("x02","43X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y2, 3
		//; "Text" Center
	Rtf("x03","37X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y3, 1
		//; "Text" Right
	Rtf("x03","5X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y3, 2
		//; "Text" Left
	Rtf("x03","43X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y3, 3
		//; "Text" Right
	Rtf("x04","37X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //sy, 1
		//; "Text" Right
	Rtf("x04","5X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //sy, 2
		//; "Text" Center
	Rtf("x04","43X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //sy, 3
		//; "Text" Center
	Rtf("p00","7X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 1
		//; "Text" Left
	Rtf("p00","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 2
		//; "Text" Left
	Rtf("p00","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 3
		//; "Text" Left
	Rtf("p00","6X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 4
		//; "Text" Left
	Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 5
		//; "Text" Left
	Rtf("p00","30X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 6
		//; "Text" Left
	Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 7
		//; "Text" Left
	Rtf("p00","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 8
		//; "Text" Left
	Rtf("p00","7X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 9
		//; "Text" Left
	Rtf("p00","11X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //l0, 10
		//; "Text" Left
	Rtf("p21","8X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 1
		//; "Text" Left
	Rtf("p21","10X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 2
		//; "Text" Left
	Rtf("p21","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 3
		//; "Text" Left
	Rtf("p21","6X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 4
		//; "Text" Left
	Rtf("p21","6X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 5
		//; "Text" Left
	Rtf("p21","31X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 6
		//; "Text" Left
	Rtf("p21","5X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 7
		//; "Text" Left
	Rtf("p21","6X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 8
		//; "Text" Left
	Rtf("p21","8X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 9
		//; "Text" Left
	Rtf("p21","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y9, 10
		//; "Text" Left
	Rtf("p22","8X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 1
		//; "Text" Left
	Rtf("p22","10X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 2
		//; "Text" Left
	Rtf("p22","4X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 3
		//; "Text" Left
	Rtf("p22","6X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 4
		//; "Text" Left
	Rtf("p22","6X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 5
		//; "Text" Left
	Rtf("p22","31X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 6
		//; "Text" Left
	Rtf("p22","5X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 7
		//; "Text" Left
	Rtf("p22","6X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 8
		//; "Text" Left
	Rtf("p22","8X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 9
		//; "Text" Left
	Rtf("p22","12X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y10, 10
		//; "Text" Left
	Rtf("p01","8X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 1
		//; "Text" Center
	Rtf("p01","Ayyyy-MM-dd",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 2
		//; "Date" Center
	Rtf("p01","4X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 3
		//; "Text" Center
	Rtf("p01","6X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 4
		//; "Text" Center
	Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 5
		//; "Text" Center
	Rtf("p01","32Z",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 6
		//; "Text" Center
	Rtf("p01","{### ### ##0;-## ### ##0; }",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 7
		//; "Text" Right
	Rtf("p01","15X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 8
		//; "Text" Right
	Rtf("p01","{### ### ##0.00;-## ### ##0.00; }",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 9
		//; "Text" Right
	Rtf("p01","{### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y4, 10
		//; "Text" Right
	Rtf("p02","8X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 1
		//; "Text" Center
	Rtf("p02","10X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 2
		//; "Text" Center
	Rtf("p02","4X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 3
		//; "Text" Center
	Rtf("p02","6X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 4
		//; "Text" Center
	Rtf("p02","6X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 5
		//; "Text" Center
	Rtf("p02","31X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 6
		//; "Text" Center
	Rtf("p02","{### ### ##0;-## ### ##0; }",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 7
		//; "Text" Right
	Rtf("p02","{### ### ##0.00;-## ### ##0.00;}",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 8
		//; "Text" Right
	Rtf("p02","{### ### ##0.00;-## ### ##0.00; }",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 9
		//; "Text" Right
	Rtf("p02","{### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y5, 10
		//; "Text" Right
	Rtf("p03","8X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 1
		//; "Text" Center
	Rtf("p03","10X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 2
		//; "Text" Center
	Rtf("p03","4X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 3
		//; "Text" Center
	Rtf("p03","6X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 4
		//; "Text" Center
	Rtf("p03","6X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 5
		//; "Text" Center
	Rtf("p03","31X",Fonts.Arial9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 6
		//; "Text" Center
	Rtf("p03","{### ### ##0;-## ### ##0; }",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 7
		//; "Text" Right
	Rtf("p03","{### ### ##0;-## ### ##0; }",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 8
		//; "Text" Right
	Rtf("p03","{### ### ##0.00;-## ### ##0.00; }",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 9
		//; "Text" Right
	Rtf("p03","{### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  //y6, 10
		//; "Text" Right

	MarginesInit(1,5,5,2);
	// Page setup follows the column definitions. Orientacja, Skala and MarginesInit take plain
	// numbers and a flag that are passed through unchanged.
	Orientacja(false);
	Skala(100,100);
	// Applies to x04 only, the last three-column row, which is also the only x row with the fourth
	// Rtf argument set to false.
	SeparatorBeforeFirstColumn("x04",false);
	// x01 gets nonzero values in FormatRow and both a top and a bottom border, unlike x02 and x03.
	// This separates it from the rows below it.
	FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12);
	// The third argument is 3 here and on x04, and 10 on every p row. These equal the three
	// columns of the x rows and the ten columns of the p rows declared above. Keep them matched if
	// a column is added or removed.
	TopBorder("x01",0,3,1,4);
	BottomBorder("x01",0,3,1,2);
	// x02 and x03 share identical settings, so a change meant for both must be made in both calls.
	FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12);
	FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12);
	FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12);
	BottomBorder("x04",0,3,1,2);
	// p21 and p22 have the same ten widths, 8, 10, 4, 6, 6, 31, 5, 6, 8 and 12, which sum to 96.
	// They differ here only in the first FormatRow value, 2 versus 1.
	FormatRow("p21",2,0,0,0,2,Fonts.CourierNew12);
	FormatRow("p22",1,0,0,0,2,Fonts.CourierNew12);
	FormatRow("p01",1,0,0,0,2,Fonts.CourierNew12);
	// p02 is the only p row with 2 in the fourth FormatRow slot. It also has 2 in the fourth
	// border slot below, where the other p rows have 0.
	FormatRow("p02",4,0,0,2,2,Fonts.CourierNew12);
	FormatRow("p03",1,0,0,0,2,Fonts.CourierNew12);
	// Every p row gets both a top and a bottom border. Only the bottom borders of p01 and p03 pass
	// a fifth argument, 15.
	TopBorder("p21",0,10,0,2);
	BottomBorder("p21",0,10,0,2);
	TopBorder("p22",0,10,0,2);
	BottomBorder("p22",0,10,0,2);
	TopBorder("p01",0,10,0,2);
	// In the p01 and p03 numeric columns, the third section of the format string is a single
	// space. A zero value therefore prints as blank instead of 0.
	BottomBorder("p01",0,10,0,2,15);
	// The border calls here match the FormatRow call for p02 above. Change them together to keep
	// the row consistent.
	TopBorder("p02",0,10,2,2);
	BottomBorder("p02",0,10,2,2);
	TopBorder("p03",0,10,0,2);
	BottomBorder("p03",0,10,0,2,15);

	
  }
}
}
