using System.Data.SqlClient;
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{ 
	public partial class ZAMFORMULARZ : ReportBase
	{
		public override void Init()
		{
			Rtf("v01", @"21X",Fonts.Tahoma10Bold,Alignment.Center,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n00", @"11X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("n00", @"50X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("n00", @"24X",Fonts.Verdana9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("n01", @"11X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n01", @"55X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n01", @"24X",Fonts.Verdana9Bold,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n02", @"11X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n02", @"55X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n02", @"24X",Fonts.Verdana9Bold,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n03", @"11X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n03", @"55X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n03", @"24X",Fonts.Verdana9Bold,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n04", @"11X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n04", @"55X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n04", @"24X",Fonts.Verdana8,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n05", @"11X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n05", @"55X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n05", @"24X",Fonts.Verdana9Bold,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n06", @"11X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n06", @"55X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n06", @"24X",Fonts.Verdana9Bold,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n07", @"11X",Fonts.Verdana4Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n07", @"55X",Fonts.Verdana4Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("n07", @"24X",Fonts.Verdana4Bold,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m00", @"15X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("m00", @"12X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("m00", @"13X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("m00", @"20X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("m00", @"16X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("m00", @"14X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("m01", @"15X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m01", @"12X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m01", @"16X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m01", @"14X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m01", @"16X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m01", @"14X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m02", @"15X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m02", @"12X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m02", @"16X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m02", @"14X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m02", @"16X",Fonts.Verdana9,Alignment.Justify,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m02", @"15X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m03", @"15X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m03", @"{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial10Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m03", @"16X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m03", @"14X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m03", @"16X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("m03", @"14X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"4X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"13X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"41X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"5X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"10X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"8X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"10X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"7X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"4X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"17X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"21X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p21", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"4X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"13X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"41X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"5X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"10X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"8X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"10X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"7X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"4X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"17X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"21X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p22", @"11X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p00", @"2X",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"33X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"3X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"7X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"7X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"6X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"4X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"22X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"20X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"18X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p00", @"11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("p01", @"4X",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"12Z",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"33Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"5X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"###### ##0.00",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"###### ##0.00",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"4Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"22Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"20X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"22X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p01", @"11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"4X",Fonts.Arial9,Alignment.CenterHorizontal,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"13X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"41X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"5X",Fonts.Arial9,Alignment.Justify,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"###### ##0.0000#",Fonts.Arial9,Alignment.CenterHorizontal,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"###### ##0.0000#",Fonts.Arial9Bold,Alignment.CenterHorizontal,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"3X",Fonts.Arial9Bold,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"###### ##0.00",Fonts.Arial9Bold,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"###### ##0.00",Fonts.Arial9Bold,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"4X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"22X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"20X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"22X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("p02", @"11X",Fonts.Arial9Bold,Alignment.Right,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 

			Rtf("P00", @"2X",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"33X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"3X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"7X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"7X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"7X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"4X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"22X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"20X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"18X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P00", @"11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Red ,KnownColor.Red ,KnownColor.White ); 
			Rtf("P01", @"4X",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"12Z",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"33Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"5X",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"###### ##0.####",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"###### ##0.00",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"###### ##0.00",Fonts.Arial9,Alignment.CenterHorizontal,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"4Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"22Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"20X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"22X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 
			Rtf("P01", @"11Y",Fonts.Arial9,Alignment.Right,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White ); 



			Rozmiar(0,0);

			MarginesInit(0,5,5,2);




			Skala(1,97);
  
 
			SeparatorBeforeFirstColumn(@"v01",false);
 
			FormatRow(@"v01",1,0,76,0,2,Fonts.CourierNew12,KnownColor.Black);
 
			FormatRow(@"n01",2,0,0,2,2,Fonts.CourierNew11,KnownColor.Black);
 
			FormatRow(@"n02",1,0,0,0,2,Fonts.CourierNew11,KnownColor.Black);
 
			FormatRow(@"n03",0,0,0,0,2,Fonts.CourierNew11,KnownColor.Black);
 
			FormatRow(@"n04",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
 
			FormatRow(@"n05",2,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
 
			FormatRow(@"n06",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
 
			FormatRow(@"n07",0,0,0,0,0,Fonts.CourierNew11,KnownColor.Black);
 

			TopBorder(@"n01",0,3,1,2,KnownColor.Black);
 
			BottomBorder(@"n01",0,3,1,2,0,KnownColor.Black);
 
			TopBorder(@"n02",0,3,1,2,KnownColor.Black);
 
			BottomBorder(@"n02",0,3,1,2,0,KnownColor.Black);
 
			TopBorder(@"n03",0,3,1,2,KnownColor.Black);
 
			BottomBorder(@"n03",0,3,1,2,0,KnownColor.Black);
 
			TopBorder(@"n05",0,3,1,2,KnownColor.Black);
 

			SeparatorBeforeFirstColumn(@"m01",false);
			SeparatorBeforeFirstColumn(@"m02",false);
			SeparatorBeforeFirstColumn(@"m03",false);
 
			FormatRow(@"m01",0,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
			TopBorder(@"m01",0,0,1,2,KnownColor.Black);
 
			FormatRow(@"m02",0,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
			TopBorder(@"m02",0,0,1,2,KnownColor.Black);
 
			FormatRow(@"m03",0,0,0,2,0,Fonts.CourierNew11,KnownColor.Black);
			TopBorder(@"m03",0,0,1,2,KnownColor.Black);
 


			SeparatorBeforeFirstColumn(@"p02",false);
 
			FormatRow(@"p01",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
 
			FormatRow(@"p02",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
 
			FormatRow(@"p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
 
			FormatRow(@"p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
 

			TopBorder(@"p01",0,17,0,4,KnownColor.Black);
			BottomBorder(@"p01",0,17,1,4,0,KnownColor.Black);
 
			TopBorder(@"p02",0,17,0,4,KnownColor.Black);
			BottomBorder(@"p02",10,12,1,4,0,KnownColor.Black);
 
			TopBorder(@"p21",0,17,3,2,KnownColor.Black);
			BottomBorder(@"p21",0,17,3,2,0,KnownColor.Black);
 
			TopBorder(@"p22",0,17,3,2,KnownColor.Black);
			BottomBorder(@"p22",0,17,3,2,0,KnownColor.Black);



			FormatRow(@"P01",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder(@"P01",0,0,0,4,KnownColor.Black);
			BottomBorder(@"P01",0,0,1,4,0,KnownColor.Black);
		}
	}

}
