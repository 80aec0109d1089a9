/*
 * Configures the formatting of one report: Init registers cell definitions through repeated Rtf
 * calls, each tagged with a row key, then makes row-level calls (FormatRow, TopBorder,
 * BottomBorder, SeparatorBeforeFirstColumn) that name those keys again, plus three calls that take
 * no key. Keys x00 to x04 carry three entries each; p00, p21, p22, p23, p01 and p02 carry 25 each
 * and p03 carries 24. Every argument is a literal, so what the calls share is the key strings and
 * the order of entries under each key.
 */
using QualaTro.Algor;
using QualaTro.Report.M1.SprzetTransport2;
using System.Drawing;
using System.Security.Authentication;

namespace QualaTro.Report.M1.SprzetTransport2{
	public partial class SITSPRZEDAZ2 : ReportBase{

		/// <summary>
		/// Override of the ReportBase hook; it takes nothing and returns nothing, so all of its
		/// effect goes through the inherited calls. Each Rtf entry is a separate call, and the
		/// parallel rows keep their entries in the same sequence. Inserting or removing an entry in
		/// one row shifts every later entry of that row against the same position in the other
		/// rows, and editing one row leaves the others unchanged.
		/// </summary>
		public override void Init(){

			// x00 to x04 each register the same three code strings, 37X, 5X and 43X, in that
			// order, with Arial9 and the same three colour arguments; the rows differ only in
			// alignment and the boolean. x00 aligns all three LEFT.
			Rtf("x00", "37X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "5X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "43X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// x01 centres all three entries and, like x00, x02 and x03, passes true; it is also
			// the only x row that later gets a TopBorder.
			Rtf("x01", "37X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "43X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// x02 mixes alignments entry by entry: RIGHT for 37X, CENTER for 5X, LEFT for 43X.
			Rtf("x02", "37X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "43X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// x03 differs from x02 only in its last entry, which is RIGHT instead of LEFT.
			Rtf("x03", "37X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "43X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// x04 is the only x row that passes false for all three entries, with alignments
			// RIGHT, LEFT, LEFT; it is also the x row named in SeparatorBeforeFirstColumn and,
			// together with x01, in BottomBorder further down.
			Rtf("x04", "37X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04", "5X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04", "43X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 opens the 25-entry family. Its code strings run 3X 5X 3X 9X 21X 3X 6X 5X 6X 6X
			// 5X 6X 2X 7X 5X 5X 5X 5X 6X 8X 5X 7X 9X 9X 2X, and p21, p22 and p23 repeat exactly
			// this list. Every p00 entry is Arial8 and CENTER, and p00 never appears in the
			// FormatRow or border calls at the end of Init.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "21X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The ninth p00 entry passes false, and so does the twelfth; in p21, p22, p23, p01 and
			// p02 both positions pass true. Apart from those two positions, p00 and p21 share one
			// true/false pattern.
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 repeats the p00 code list with the ninth and twelfth entries set to true; p21,
			// p22, p23 and p01 share this true/false pattern entry for entry.
			Rtf("p21", "3X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "21X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The seventh p21 entry is LEFT aligned; at this position p00, p22 and p23 use CENTER,
			// and this is the only alignment difference among those four rows.
			Rtf("p21", "6X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 and p23 are the same entry for entry: same codes, Arial8, CENTER throughout and
			// the p21 true/false pattern. Later they differ only in the first number passed to
			// FormatRow, 0 for p22 and 1 for p23.
			Rtf("p22", "3X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "21X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p23 copies p22 call for call; each entry is its own call, so a change to one of the
			// two rows does not carry over to the other.
			Rtf("p23", "3X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "21X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "3X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "7X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "8X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "2X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 keeps the 25-entry layout but changes the kind of entry by position: the first
			// six are code strings (3X 5X 3X 9X 21Z 3X), the 13th and 25th are 2X, and the other
			// seventeen carry a numeric format string, RIGHT aligned. Among the first six, the
			// second is RIGHT aligned and the rest are LEFT.
			Rtf("p01", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 and p02 use 21Z at the fifth position, where p00, p21, p22, p23 and p03 use 21X.
			Rtf("p01", "21Z", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Inside the braces the text has the shape of a .NET custom numeric format with three
			// semicolon-separated sections: positive, negative, zero. The spaces are literal
			// characters rather than culture group separators, the 0 before the point forces one
			// integer digit and the point stands for the culture's decimal separator, so 0.5 gives
			// 0.50 and 1234.5 ends in 1 234.50. The zero section is a single space, so zero prints
			// blank, and a nonzero value that rounds to zero at two decimals, such as 0.004, lands
			// there too.
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The 13th p01 entry is set in Arial8Bold with Red as the first two colour arguments,
			// unlike every other p01 entry except the last, which repeats these settings.
			Rtf("p01", "2X", Fonts.Arial8Bold, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial8Bold, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p02 mirrors p01 position for position but uses Arial8Bold for every entry and black
			// colours throughout. Its third and fourth entries pass false where p01 passes true;
			// every other boolean matches p01.
			Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial8Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "21Z", Fonts.Arial8Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Same position as the first red 2X entry in p01, here black; the last p02 entry
			// matches it.
			Rtf("p02", "2X", Fonts.Arial8Bold, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial8Bold, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 switches to Arial9, passes false for every entry and has 24 entries; the first
			// two are LEFT aligned and all others CENTER. Its codes match p00 up to the 19th
			// entry, then a single 17X stands where p00 has 8X followed by 5X, and p00's last four
			// codes, 7X 9X 9X 2X, follow.
			Rtf("p03", "3X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "21X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "17X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);



			// These three calls take no row key, unlike every call before and after them, and sit
			// between the Rtf block and the row-level calls.
			MarginesInit(1, 5, 5, 2);

			Orientacja(false);

			Skala(100, 100);

			// Only x04 and p03 get a SeparatorBeforeFirstColumn call, both with false; each is the
			// last row of its family in the Rtf order.
			SeparatorBeforeFirstColumn("x04", false);
			// Every FormatRow call passes CourierNew12 and Black, although the Rtf entries of
			// these rows use Arial8, Arial8Bold or Arial9. The x rows pass 5 as the third number
			// and the p rows pass 0; x01 has the largest values among the x rows.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
			// x01 is the only x row with a TopBorder; its second number, 3, equals the count of
			// entries each x row registered.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
			// x01 and x04 get identical BottomBorder arguments, while x00 receives no FormatRow or
			// border call at all.
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
			// x02 and x03 pass zero everywhere except the third number, 5.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// x04 differs from x02 and x03 in the first and last numbers, 1 and 2.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);
			SeparatorBeforeFirstColumn("p03", false);
			// The p rows pass 0 as the second and third numbers and 2 as the fifth; the first
			// number varies (p21 2, p22 0, p23 1, p01 1, p02 4, p03 0), and only p02 sets the
			// fourth number, to 2.
			FormatRow("p21", 2, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 0, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p23", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 0, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			// Every p row except p00 gets a TopBorder and a BottomBorder with 0 and 25 as the
			// first two numbers; 25 equals the entry count registered for p21, p22, p23, p01 and
			// p02.
			TopBorder("p21", 0, 25, 0, 2, KnownColor.Black);
			BottomBorder("p21", 0, 25, 0, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 25, 0, 2, KnownColor.Black);
			BottomBorder("p22", 0, 25, 0, 2, 0, KnownColor.Black);
			TopBorder("p23", 0, 25, 0, 2, KnownColor.Black);
			BottomBorder("p23", 0, 25, 0, 2, 0, KnownColor.Black);
			TopBorder("p01", 0, 25, 0, 2, KnownColor.Black);
			// p01 and p03 are the only rows whose BottomBorder passes 15 as the fifth number; all
			// other BottomBorder calls pass 0.
			BottomBorder("p01", 0, 25, 0, 2, 15, KnownColor.Black);
			// p02 passes 2 as the third number of both its border calls where the other p rows
			// pass 0, in step with the 2 it alone sets as its fourth FormatRow number.
			TopBorder("p02", 0, 25, 2, 2, KnownColor.Black);
			BottomBorder("p02", 0, 25, 2, 2, 0, KnownColor.Black);
			// p03's two border calls use the same arguments as p01's.
			TopBorder("p03", 0, 25, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 25, 0, 2, 15, KnownColor.Black);
		}


	}

}
