using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Wniosekozaliczke
{
	public partial class GVCR03 : ReportBase
	{
		/// <summary>
		/// The layouts the request's rows use, written from what A91, A01 and A02 spool (its own was lost), as ZALROZBUT's Init
		/// lays out its rows and their "Razem:" sum: p00 the columns' places, p01 the heads, p03 an item (Lp., what for,
		/// amount), p02 the sum, its label in the second column.
		/// </summary>
		public override void Init()
		{
			foreach (var row in new[] { "p00", "p01", "p03", "p02" })
			{
				var font = row == "p03" || row == "p00" ? Fonts.Verdana10 : Fonts.Verdana10Bold;
				Rtf(row, "5X", font, Alignment.Center, row != "p02", KnownColor.Black, KnownColor.Black, KnownColor.White);
				Rtf(row, "62X", font, row == "p02" ? Alignment.Right : Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
				Rtf(row, row == "p03" || row == "p02" ? "{### ### ##0.00;-### ### ##0.00;0.00}" : "14X", font, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
				if (row == "p00") continue;
				FormatRow(row, row == "p02" ? 4 : 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
				TopBorder(row, row == "p02" ? 1 : 0, 3, 0, 3, KnownColor.Black);
				BottomBorder(row, row == "p02" ? 1 : 0, 3, 0, 3, 0, KnownColor.Black);
			}
			MarginesInit(2, 0, 0, 2);
			SeparatorBeforeFirstColumn("p02", false);
		}
	}
}
