/*
 * Builds the printed layout of the inventory-sheet list as five row styles, each assembled column
 * by column, followed by spacing and border settings for each row. Rows p01 to p04 share the
 * widths 3, 15, 12, 10 and 15, so the headings from A91, the per-sheet lines from A01 and the
 * total and signature lines from A00 stay aligned under each other. The print calls refer to rows
 * only by these string keys, so a renamed key has to change in both files.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.W1.WpInw
{
	// BWI02RAP4 : Wykaz arkuszy spisowych dla wygenerowanych arkuszy spisu z natury
	public partial class BWI02RAP4 : ReportBase
	{
		/// <summary>
		/// Each Rtf call appends one column to the row named by its first argument, so the order of
		/// calls within a row is the left-to-right column order; each row gets five columns,
		/// matching the five values every DruP call passes after the row key.
		/// </summary>
		public override void Init()
		{
			//    1    1111111111222222222233333333334444444444555555555566666666667777777777888888888899999999990000000000
			//    1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			//p00 01234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			Rtf("p00", "4X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 uses its own widths (4, 30, 12, 15, 30, totalling 91), so it does not line up
			// with p01 to p04, which total 55.
			Rtf("p00", "30X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "30X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//    1    1111111111222222222233333333334444444444555555555566666666667777777777888888888899999999990000000000
			//    1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			//p01 01234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			//p01 Lp.Nr arkusza spisu           Data spisu                      Liczba pozycji spisu      Uwagi
			Rtf("p01", "3X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The headings are all centred; these widths must stay equal to those of p02 and p03
			// or the headings drift away from the data beneath them.
			Rtf("p01", "15X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "12X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//    1    1111111111222222222233333333334444444444555555555566666666667777777777888888888899999999990000000000
			//    1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			//p02 01234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			//p02 1    WI/01/2010                2014-01-15                        25                          
			Rtf("p02", "3X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The line number, sheet number and date are left-aligned, while the position count in
			// the fourth column and the remarks are centred under their headings.
			Rtf("p02", "15X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "12X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//    1    1111111111222222222233333333334444444444555555555566666666667777777777888888888899999999990000000000
			//    1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			//p03 01234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
			//p03 1                                   Suma  
			Rtf("p03", "3X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "15X", Fonts.Arial8, Alignment.None | Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Only this column is bold and right-aligned, because A00 puts the label Suma here, so
			// the label ends right next to the total in the fourth column.
			Rtf("p03", "12X", Fonts.Arial8Bold, Alignment.None | Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "10X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "15X", Fonts.Arial8, Alignment.None | Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// Podpis
			Rtf("p04", "3X", Fonts.Arial8Bold, Alignment.None | Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fifth Rtf argument is false for p04 and true for p00 to p03; A91 prints the
			// title in this row and A00 prints the signature line in its fourth column.
			Rtf("p04", "15X", Fonts.Arial8, Alignment.None | Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "12X", Fonts.Arial8, Alignment.None | Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "10X", Fonts.Arial8, Alignment.None | Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "15X", Fonts.Arial8, Alignment.None | Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// Nie druk¢wa separatora dla zestawienia wydrukowanego z arkuszy
			SeparatorBeforeFirstColumn("p04", false);

			// The header gets 4 as its second FormatRow value where the data and total rows get 1,
			// and 2 as the third border value where they get 0; these values are the only
			// formatting differences between the header and the lines below it.
			FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 5, 2, 3, KnownColor.Black);
			BottomBorder("p01", 0, 5, 2, 3, 0, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p02", 0, 5, 0, 3, KnownColor.Black);
			BottomBorder("p02", 0, 5, 0, 3, 0, KnownColor.Black);
			// The total row passes 2 where p01 and p02 pass 3, both in the last two numeric
			// FormatRow values and in the fourth value of each border call.
			FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p03", 0, 5, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 5, 0, 2, 0, KnownColor.Black);
			// p04 is the only row whose second border value is 0 instead of 5.
			FormatRow("p04", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p04", 0, 0, 0, 4, KnownColor.Black);
			BottomBorder("p04", 0, 0, 0, 4, 0, KnownColor.Black);
		}
	}
}
