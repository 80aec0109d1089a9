/*
 * Sets up this report's layout when Init is called. It makes ten Rtf calls on "e10", each with a
 * key, a bold Tahoma font, middle-centre alignment, false and black, black and white colours, then
 * sets margins, scale and the first-column separator.
 */
#define KartaKalk2




using System.Drawing;



using QualaTro.Algor;

using QualaTro.Report;


namespace QualaTro.Report.F1.KsKartaKalk2
{
	public partial class KARTAKALK2 : ReportBase
	{
		/// <summary>
		/// Overrides ReportBase.Init and uses only literal values, so each call gives the same
		/// settings.
		/// </summary>
		public override void Init()
		{
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Only the "6X" call uses the 10-point font; the other nine use Tahoma9Bold.
			Rtf("e10", "6X", Fonts.Tahoma10Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "12X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "71Y", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			MarginesInit(3, 5, 5, 2);
			Skala(100, 100);
			// Uses the same "e10" key as the Rtf calls above.
			SeparatorBeforeFirstColumn("e10", false); 
		}
    }
}
