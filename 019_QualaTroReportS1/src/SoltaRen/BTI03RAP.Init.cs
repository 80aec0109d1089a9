/*
 * Sets up a report's cell layout under seven row keys, p00 through p06. It first registers each
 * row's cells through the inherited Rtf method, then sets margins, first-column separators, and
 * row formatting and borders. Init keeps no state of its own, so the calls for one row are linked
 * only by the shared key string. Each Rtf call passes a short token such as "3X" or a format
 * string, a font, an alignment, a boolean flag, and the same Black, Black, White colour triple.
 * Rows p00 to p03 and p05 get ten cells each, and p04 and p06 get eight.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{
	public partial class BTI03RAP : ReportBase
	{
		/// <summary>
		/// Makes only calls to inherited members. Within each key the Rtf calls run consecutively,
		/// so the line order in a block is the order in which that row's cells reach the base
		/// class.
		/// </summary>
		public override void Init()
		{
			// Row p00 uses Arial8 throughout, and only this first cell passes false for the flag.
			// Its first six tokens (3X, 13X, 32X, 6X, 5X, 4X) are repeated at the start of p01 and
			// p02.
			base.Rtf("p00", "3X", Fonts.Arial8, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p00", "13X", Fonts.Arial8, Alignment.BorderTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p00", "32X", Fonts.Arial8, Alignment.BorderTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Cells four to six switch from BorderTop to Center, the alignment that p01 and p02
			// use for all of their first six cells.
			base.Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last four cells are Justified. Their tokens 8X, 10X, 8X, 8X differ from p02's
			// 8X, 9X, 8X, 8X only in the second token.
			base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Justified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p00", "10X", Fonts.Arial8, Alignment.Justified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Justified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Justified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Row p01 keeps p00's first six tokens but uses Arial9, and all six are Center with
			// the flag true.
			base.Rtf("p01", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "32X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From here p01 alternates a RightJustified cell with the flag false and a Justified
			// cell with an empty token and the flag true. That gives two such pairs, tokens 17X
			// and 16X.
			base.Rtf("p01", "17X", Fonts.Arial9, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "", Fonts.Arial9, Alignment.Justified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "16X", Fonts.Arial9, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p01", "", Fonts.Arial9, Alignment.Justified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In row p02 every one of the ten cells is Arial9, Center, flag true, so the row
			// differs from the others only by its tokens.
			base.Rtf("p02", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "32X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p02", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Row p03 is Arial8 and starts 3X, 11X, 31Z rather than p00's 3X, 13X, 32X. Its last
			// four cells are RightJustified, alternating a token cell with a format-string cell.
			base.Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "11X", Fonts.Arial8, Alignment.BorderTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "31Z", Fonts.Arial8, Alignment.BorderTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "7X", Fonts.Arial8, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The string has three semicolon-separated sections inside braces: a positive pattern,
			// a pattern beginning with a minus sign, and a third section that is a single space.
			// It is passed unchanged, and the same string appears again for cell ten and in p05.
			base.Rtf("p03", "{############# ##0.00;-########## ### ##0.00; }", Fonts.Arial8, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "7X", Fonts.Arial8, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p03", "{############# ##0.00;-########## ### ##0.00; }", Fonts.Arial8, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Row p04 is Arial10 with the flag false on all eight cells. Center is used for the
			// first and last cells and BorderTop for the six between them.
			base.Rtf("p04", "4X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "10X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "7X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "13X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "12X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "4X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This token ends in Y rather than X and appears again at the same position in p06.
			base.Rtf("p04", "28Y", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p04", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Row p05 repeats p03's pattern in Arial9: tokens 3X, 11X, 32X, then three middle
			// cells, then alternating token and format-string cells. The flag is false for the
			// first five cells and true for the last five.
			base.Rtf("p05", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "32X", Fonts.Arial9, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the only Arial9Bold cell in Init.
			base.Rtf("p05", "4X", Fonts.Arial9Bold, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "8X", Fonts.Arial9, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "{############# ##0.00;-########## ### ##0.00; }", Fonts.Arial9, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "8X", Fonts.Arial9, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p05", "{############# ##0.00;-########## ### ##0.00; }", Fonts.Arial9, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Row p06 repeats p04's eight tokens, flags and alignments in order, except for the
			// fourth cell.
			base.Rtf("p06", "4X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "10X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "7X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Here p06 uses Arial10Bold and Center, where p04 has Arial10 and BorderTop for the
			// same 13X token.
			base.Rtf("p06", "13X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "12X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "4X", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "28Y", Fonts.Arial10, Alignment.BorderTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			base.Rtf("p06", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Called once, after every Rtf registration, with the integers 2, 0, 0, 2.
			base.MarginesInit(2, 0, 0, 2);
			// Only p00, p04 and p06 are passed here, each with false.
			base.SeparatorBeforeFirstColumn("p00", false);
			base.SeparatorBeforeFirstColumn("p04", false);
			base.SeparatorBeforeFirstColumn("p06", false);
			// Rows p01 to p05 each get one FormatRow call followed by a TopBorder and a
			// BottomBorder call, all with CourierNew12 and Black. The second FormatRow argument is
			// 2 here, 1 for p02, p03 and p05, and 0 for p04.
			this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// For each row, TopBorder and BottomBorder share their first five arguments.
			// BottomBorder adds a 0 before the colour.
			this.TopBorder("p01", 0, 10, 2, 3, KnownColor.Black);
			this.BottomBorder("p01", 0, 10, 2, 3, 0, KnownColor.Black);
			this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p02", 0, 10, 2, 3, KnownColor.Black);
			this.BottomBorder("p02", 0, 10, 2, 3, 0, KnownColor.Black);
			// For p03 the fourth border argument is 0, where p01 and p02 pass 2. The FormatRow
			// values 3, 3 stay the same.
			this.FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p03", 0, 10, 0, 3, KnownColor.Black);
			this.BottomBorder("p03", 0, 10, 0, 3, 0, KnownColor.Black);
			// Rows p04 and p05 pass 4, 4 to FormatRow and 4 to both border calls, where p01 to p03
			// pass 3.
			this.FormatRow("p04", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p04", 0, 10, 0, 4, KnownColor.Black);
			this.BottomBorder("p04", 0, 10, 0, 4, 0, KnownColor.Black);
			this.FormatRow("p05", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p05", 0, 10, 0, 4, KnownColor.Black);
			this.BottomBorder("p05", 0, 10, 0, 4, 0, KnownColor.Black);
		}
	}
}
