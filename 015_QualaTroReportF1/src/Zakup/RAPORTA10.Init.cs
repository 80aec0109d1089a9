using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
	public partial class RAPORTA10 : ReportBase
	{
		/// <summary>
		/// The layouts the report's rows use, written from what A91, A01-A03 spool (its own was lost), as RAPORTA3's Init
		/// lays out its like columns: K/P (which A00 hides), NIP, invoice number, date, payment term, its Lp, net, VAT rate,
		/// VAT and gross, the unit and the description. p00 gives the columns' places; p02/p01 the heads, p03 an invoice,
		/// p06/p09 a contractor's and a K/P kind's amounts by VAT rate, p05 the report's, p04 their sums ("Razem:",
		/// "Ogółem:" in the Lp column), p10 the contractor's name in the first column, p07/p08 the start and end texts.
		/// </summary>
		public override void Init()
		{
			const string kwota = "{### ### ##0.00;-### ### ##0.00;}";
			string[] w = { "3X", "12X", "14X", "10X", "10X", "4X", "12X", "4X", "12X", "12X", "9X", "24X" };
			foreach (var row in new[] { "p00", "p02", "p01", "p03", "p04", "p05", "p06", "p09", "p10" })
			{
				var font = row == "p04" || row == "p05" || row == "p10" ? Fonts.Arial8Bold : Fonts.Arial8;
				var color = row == "p00" ? KnownColor.Red : row == "p02" || row == "p01" ? KnownColor.Navy : KnownColor.Black;
				var amounts = row != "p00" && row != "p02" && row != "p01" && row != "p10";
				for (var c = 0; c < (row == "p03" || row.CompareTo("p03") < 0 ? 12 : 10); c++)
				{
					var amount = w[c] == "12X" && c > 5;
					Rtf(row, amounts && amount ? kwota : w[c], font, amount ? Alignment.Right : c == 5 || c == 7 ? Alignment.Center : Alignment.Left,
						row != "p10", color, KnownColor.Red, KnownColor.White);
				}
			}
			foreach (var row in new[] { "p07", "p08" })
				Rtf(row, "24X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			MarginesInit(0, 5, 5, 0);
			Orientacja(true);
			foreach (var row in new[] { "p07", "p08", "p10" }) SeparatorBeforeFirstColumn(row, false);
			foreach (var row in new[] { "p02", "p01", "p03", "p04", "p05", "p06", "p09" })
			{
				var to = row == "p03" || row == "p02" || row == "p01" ? 12 : 10;
				FormatRow(row, row == "p02" ? 2 : row == "p01" ? 1 : 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
				TopBorder(row, 0, to, 0, 2, KnownColor.Black);
				BottomBorder(row, 0, to, 0, 2, 0, KnownColor.Black);
			}
		}
	}
}
