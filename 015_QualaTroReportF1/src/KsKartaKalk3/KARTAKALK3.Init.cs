/*
 * Sets up the KARTAKALK3 report in its Init override. It makes a series of Rtf calls on the "e10"
 * key, each with a bold Tahoma font, centred alignment, false, and black, black, white KnownColor
 * values, then applies margin, scale and separator settings. Every value is a fixed literal, so
 * each call to Init applies the same setup.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.F1.KsKartaKalk3 {
	public partial class KARTAKALK3: ReportBase {
public override void Init() {
// Only the second string and the font differ between these calls; only "6X" gets the 10-point
// font.
Rtf("e10","1X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","6X", Fonts.Tahoma10Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","12X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","71Y", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","1X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","1X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","1X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","1X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","1X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("e10","1X", Fonts.Tahoma9Bold,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
MarginesInit(3,5,5,2);
Skala(100,100);
// Uses the same "e10" key as the Rtf calls above, with the flag passed as false.
SeparatorBeforeFirstColumn("e10",false);
		}
	}
}
