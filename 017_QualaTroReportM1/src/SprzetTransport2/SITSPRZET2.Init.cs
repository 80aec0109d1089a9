#region *lpu
using QualaTro.Algor;
using System.Drawing;

using System.Diagnostics.CodeAnalysis;
#endregion	*lpu

namespace QualaTro.Report.M1.SprzetTransport2
{
	public partial class SITSPRZET2: ReportBase
	{
		/// <summary>
		/// Init overrides the ReportBase version; the three Rtf calls differ only in their second
		/// argument ("16X", "22X", "23X"), so a change to the shared font, alignment or colors must
		/// be repeated on all three.
		/// </summary>
		public override void Init()
		{
			Rtf("s01", "16X", Fonts.Arial10Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("s01", "22X", Fonts.Arial10Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("s01", "23X", Fonts.Arial10Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			MarginesInit(1, 5, 5, 2);
			Orientacja(true);
			Skala(100, 100);
			// Uses the same "s01" key as the three Rtf calls above.
			SeparatorBeforeFirstColumn("s01", false);
		}
	}
}
