/*
 * Registers the cell styles for every row key, then sets the page, then spacing and borders per
 * row. The x rows each take three cells, built in one loop from shared widths and a per-row
 * alignment table. The p rows share the width lists, so their columns line up across header,
 * detail and total rows.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
	public partial class NASTANMIE : ReportBase
	{
		/// <summary>
		/// The layouts the report's rows use, written from what A91, A01-A04 spool (its own was lost), as NASTANIN's Init
		/// lays out its like columns: the register, place, index, bar code, name and unit, then price, lent and value, and the
		/// lending's date; x00-x04 the selection lines NAGLOWEK1 prints. p00 gives the columns' places; the page is
		/// landscape, as NAGLOWEK1 centres its title.
		/// </summary>
		public override void Init()
		{
			string[] x = { "37X", "5X", "43X" };
			// One alignment triple per x row, read as xa[r][c]; the flag r < 4 is true for x00 to
			// x03 and false for x04.
			Alignment[][] xa = { new[] { Alignment.Center, Alignment.Center, Alignment.Center }, new[] { Alignment.Left, Alignment.Left, Alignment.Left },
				new[] { Alignment.Right, Alignment.Left, Alignment.Center }, new[] { Alignment.Right, Alignment.Left, Alignment.Right }, new[] { Alignment.Right, Alignment.Center, Alignment.Center } };
			for (var r = 0; r < 5; r++)
				for (var c = 0; c < 3; c++)
					Rtf("x0" + r, x[c], Fonts.CourierNew10, xa[r][c], r < 4, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The widths add up to 129 per p row: 77 for the six text cells, 40 for the three
			// heads cells and 12 for the last cell.
			string[] texts = { "3X", "10X", "14X", "10X", "37X", "3X" };
			string[] heads = { "13X", "12X", "15X" };
			const string number = "###### ### ##0.####";
			// p00, p21 and p22 each get ten left-aligned cells, with p00 in red and the other two
			// in black.
			foreach (var row in new[] { "p00", "p21", "p22" })
			{
				var color = row == "p00" ? KnownColor.Red : KnownColor.Black;
				foreach (var w in texts) Rtf(row, w, Fonts.Arial8, Alignment.Left, true, color, color, KnownColor.White);
				foreach (var w in heads) Rtf(row, w, Fonts.Arial8, Alignment.Left, true, color, color, KnownColor.White);
				Rtf(row, "12X", Fonts.Arial8, Alignment.Left, true, color, color, KnownColor.White);
			}
			foreach (var row in new[] { "p01", "p02" })
			{
				var font = row == "p01" ? Fonts.Arial8 : Fonts.Arial8Bold;
				foreach (var w in texts) Rtf(row, w, font, Alignment.Center, row == "p01", KnownColor.Black, KnownColor.Black, KnownColor.White);
				// The three number cells use the number mask and sit under the three heads cells
				// of p00, p21 and p22.
				for (var c = 0; c < 3; c++) Rtf(row, number, font, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
				// The tenth cell is the date, matching the 12X cell in the header rows.
				Rtf(row, "Add.MM.yyyy", font, Alignment.Center, row == "p01", KnownColor.Black, KnownColor.Black, KnownColor.White);
			}
			Rozmiar(0, 0);
			Orientacja(true);
			SeparatorBeforeFirstColumn("x04", false);
			// x00 gets no FormatRow or borders; the x section's lines come only from the x01 and
			// x04 borders.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			// The 10 here equals the ten cells each p row registers above, and every p border call
			// repeats it.
			TopBorder("p21", 0, 10, 0, 2, KnownColor.DarkSlateGray);
			BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.DarkSlateGray);
			TopBorder("p22", 0, 0, 0, 2, KnownColor.DarkSlateGray);
			BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.DarkSlateGray);
			TopBorder("p01", 0, 0, 0, 2, KnownColor.DarkSlateGray);
			BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.DarkSlateGray);
			TopBorder("p02", 0, 10, 0, 2, KnownColor.DarkSlateGray);
			BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.DarkSlateGray);
		}
	}
}
