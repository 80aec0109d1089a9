/*
 * Defines the report's row layouts: five row styles, p00 to p04, each built from nine cell
 * definitions in call order, followed by scaling, row spacing and border settings. p01 and p02
 * form the two heading rows printed by A91. p03 and p04 share one layout and differ only in
 * colour, so A01 can turn a whole data row red by choosing p04. Adding a column means an extra Rtf
 * call in each style and an extra value in each DruP call that uses it.
 */
namespace QualaTro.Report.F1.KsKontoWalid
{
	using QualaTro.Algor;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class SALDABANKIKASA : ReportBase
	{
		public override void Init()
		{
			// p00 gives the nine cells the same width codes as the other styles, with the four
			// amount cells right-aligned.
			this.Rtf("p00", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p01 the fifth and seventh cells are right-aligned and the sixth and eighth
			// left-aligned, so the paired heading words from A91 ("Saldo"/"aktualne",
			// "Saldo"/"zweryfikowane") meet at their shared border. These two right-aligned cells
			// are the only ones passed false for the boolean argument.
			this.Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02, the second heading line, centres all nine cells.
			this.Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 is the ordinary data row, drawn in black on white.
			this.Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The two date cells use a smaller font than the text cells and share one date
			// pattern, applied to the third and fourth values of each row.
			this.Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The four amount cells share one numeric pattern whose negative section adds a
			// leading minus, and they are right-aligned so the digits line up.
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last cell holds the status value t[8], left-aligned.
			this.Rtf("p03", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 repeats p03 cell for cell, with red replacing black in the first two colour
			// arguments; A01 prints a row with it whenever t[8] is non-empty.
			this.Rtf("p04", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "Ayyyy.MM.dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "Ayyyy.MM.dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p04", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Skala(100, 100);
			// The second FormatRow argument differs by style: 2 for p01, 1 for p02 and 4 for both
			// data styles. The remaining arguments, including the Courier New 12 font, are the
			// same for all four.
			this.FormatRow("p01", 2, 0, 3, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p02", 1, 0, 3, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p03", 4, 0, 3, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p04", 4, 0, 3, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			// Top and bottom borders use the same 0 and 9 arguments for all four printed styles.
			// The headings pass 2 as the third argument where the data rows pass 0, so p03 and p04
			// keep identical borders.
			this.TopBorder("p01", 0, 9, 2, 4, KnownColor.Black);
			this.BottomBorder("p01", 0, 9, 2, 4, 0, KnownColor.Black);
			this.TopBorder("p02", 0, 9, 2, 4, KnownColor.Black);
			this.BottomBorder("p02", 0, 9, 2, 4, 0, KnownColor.Black);
			this.TopBorder("p03", 0, 9, 0, 4, KnownColor.Black);
			this.BottomBorder("p03", 0, 9, 0, 4, 0, KnownColor.Black);
			this.TopBorder("p04", 0, 9, 0, 4, KnownColor.Black);
			this.BottomBorder("p04", 0, 9, 0, 4, 0, KnownColor.Black);
	  	}
	}
}
