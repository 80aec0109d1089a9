using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
	public partial class Rapkasowyall : ReportBase
	{
		/// <summary>
		/// The layouts the report's rows use, written from what A91, A01, A02 and A92 spool (its own was lost), as BKR04DRU1A's
		/// Init lays out one cash report: its columns with the cash desk's code after the Lp (Lp, Kasa, Data, Dowód, its
		/// number, Nr dokumentu, Kto, Opis, a mark, Przychód, Rozchód), as wide as its (96 X) to fit the page. p00 gives the
		/// columns' places; p01 the heads, p03 a line, p05 the turnover, p08 the page's and running sums, p07 the start text
		/// from the left (and the sums carried, zero there), p06 the room A02 keeps below.
		/// </summary>
		public override void Init()
		{
			const string kwota = "{######## ### ##0.00;-######## ### ##0.00; }";
			string[] w = { "4X", "4X", "9X", "4X", "4X", "12X", "18X", "17X", "2X", "11X", "11X" };
			foreach (var row in new[] { "p00", "p01", "p03", "p05", "p06", "p07", "p08" })
			{
				var color = row == "p00" ? KnownColor.Red : row == "p07" || row == "p08" ? KnownColor.CadetBlue : KnownColor.Black;
				for (var c = 0; c < 11; c++)
					Rtf(row, c > 8 && row != "p00" && row != "p01" ? kwota : w[c], Fonts.Arial8, c > 8 ? Alignment.Right : c > 5 || color == KnownColor.CadetBlue ? Alignment.Left : Alignment.Center,
						row == "p01" || row == "p03", color, KnownColor.Red, KnownColor.White);
			}
			MarginesInit(1, 5, 5, 2);
			Skala(100, 100);
			foreach (var row in new[] { "p00", "p05", "p06", "p07", "p08" }) SeparatorBeforeFirstColumn(row, false);
			foreach (var row in new[] { "p01", "p03", "p05" })
			{
				FormatRow(row, 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
				TopBorder(row, row == "p05" ? 7 : 0, 11, 0, 2, KnownColor.Black);
				BottomBorder(row, row == "p05" ? 7 : 0, 11, 0, 2, 0, KnownColor.Black);
			}
		}
	}
}
