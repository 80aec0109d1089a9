/*
 * Sets up this report in its Init override: it registers six Rtf entries under the keys k01 and
 * k02, then calls Rozmiar, Orientacja and Skala, and passes false to SeparatorBeforeFirstColumn
 * for both keys.
 */
namespace QualaTro.Report.H1.HrHarm4
{
	using System.Drawing;
	using QualaTro.Algor;

	public partial class RAPORT2 :ReportBase
	{
		public override void Init()
		{
			Rtf("k01", "10X", Fonts.Arial11Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The 50X and 4X entries share k01 with 10X, but they use Arial12Bold and left
			// alignment instead of centered Arial11Bold.
			Rtf("k01", "50X", Fonts.Arial12Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("k01", "4X",  Fonts.Arial12Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("k02", "25X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("k02", "26X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("k02", "29X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rozmiar(0, 0);
			Orientacja(true);
			Skala(100, 100);

			base.SeparatorBeforeFirstColumn("k01", false);
			base.SeparatorBeforeFirstColumn("k02", false);
		}
	}
}
