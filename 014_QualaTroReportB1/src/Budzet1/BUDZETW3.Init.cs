/*
 * Sets up the layout of report BUDZETW3 by overriding ReportBase.Init with a fixed sequence of
 * inherited helper calls that reads no data and computes nothing. It first registers cells under
 * string row keys (x00–x04, p00–p04, p21, p22, t00–t03, and capitalised P00–P03, P21, P22). Each
 * registration passes a format code, a font, an alignment, a flag and three colours. Page-level
 * calls follow, then per-key FormatRow, TopBorder and BottomBorder calls. The calls for one key
 * are linked only by the same key string, so renaming a key in one place splits it from its other
 * calls.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZETW3 : ReportBase
	{
		/// <summary>
		/// Takes no input and returns nothing; all of its effect lies in the inherited calls below.
		/// They come in three runs: Rtf registrations grouped by key, then Rozmiar, Orientacja and
		/// SeparatorBeforeFirstColumn, then FormatRow and border calls. Every key passed to a
		/// row-level call already has cells registered above by the time that call runs.
		/// </summary>
		public override void Init()
		{
			// Each x key registers three cells with codes 37X, 5X and 43X, all in CourierNew10
			// with DarkSlateGray for the first two colours and White for the third. The x keys
			// differ only in alignment and flag: x00 is LEFT throughout and x01 is CENTER
			// throughout.
			Rtf("x00","37X", Fonts.CourierNew10, Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X", Fonts.CourierNew10, Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X", Fonts.CourierNew10, Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","37X", Fonts.CourierNew10, Alignment.CENTER,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X", Fonts.CourierNew10, Alignment.CENTER,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X", Fonts.CourierNew10, Alignment.CENTER,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
           // x02 and x03 are registered identically, aligned right, centre and left across the
           // three cells, so the 5X middle cell sits between a right-aligned and a left-aligned
           // neighbour.
           Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           Rtf("x02", "43X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           Rtf("x03", "43X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           // x04 keeps the x02 alignment for its first cell but aligns the middle cell LEFT. It is
           // the only x key whose flag argument is false on all three cells, and it is the key
           // given to SeparatorBeforeFirstColumn and to the second x BottomBorder call below.
           Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           Rtf("x04", "5X", Fonts.CourierNew10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           Rtf("x04", "43X", Fonts.CourierNew10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           // p21 and then p22 each register eleven centred Arial9 black cells with codes 4X, 13X,
           // 26X, 13X, 12X, 11X, 11X, 9X, 9X, 7X, 8X. The two runs are identical, and below they
           // differ only in the first integer of FormatRow (2 versus 1).
           Rtf("p21", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","26X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","12X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","7X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","8X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","4X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","26X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","12X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","7X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","8X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           // p00 has twelve cells, one more than p01–p03: three text codes (4X, 13X, 26Y) followed
           // by nine numeric patterns, all Arial8 black. It gets no FormatRow or border call
           // below. Identical calls such as these nine are told apart only by their place in the
           // run, so dropping or inserting one shifts every later position for the key.
           Rtf("p00", "4X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","13X", Fonts.Arial8, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","26Y", Fonts.Arial8, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           // In the .NET custom pattern ### ### ##0.00, the 0 before the point forces one integer
           // digit and .00 forces two decimals, so a zero value prints as 0.00, not blank; the #
           // positions print digits only when the value needs them.
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           // p01 has eleven cells: a 4X first cell aligned RIGHT, unlike the LEFT first cell of
           // p00, p02 and p03, then 13X and 26Y text cells, six black numeric cells and two red
           // ones.
           Rtf("p01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","13X", Fonts.Arial9, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","26Y", Fonts.Arial9, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           // The last two p01 cells switch from Black to Red and use a braced string with three
           // semicolon-separated sections. The third section is a single space, so under the usual
           // positive;negative;zero reading a zero shows as a space, whereas the plain pattern of
           // the other columns shows 0.00.
           Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           // p02 differs from p01 in its first two cells, which are Arial9Bold in Gray, and its
           // third code is 25Y rather than 26Y.
           Rtf("p02", "4X", Fonts.Arial9Bold, Alignment.LEFT, true, KnownColor.Gray, KnownColor.Gray, KnownColor.White);
			Rtf("p02","13X", Fonts.Arial9Bold, Alignment.LEFT,true,KnownColor.Gray,KnownColor.Gray,KnownColor.White);
			Rtf("p02","25Y", Fonts.Arial9, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           // The last two p02 cells are Red like p01's, but they use the plain pattern with no
           // zero section, so a zero here prints as 0.00.
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           // p03 is Arial9Bold in every cell, and its first cell is Black where p02's is Gray.
           Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the only p03 cell whose flag argument is false. Its code is 14X where the
			// neighbouring keys use 13X, and the next code is 27Y.
			Rtf("p03","14X", Fonts.Arial9Bold, Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","27Y", Fonts.Arial9Bold, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           // p04 has eight cells, all Arial8 in Brown, and unlike the other p keys it follows its
           // numeric cell with more text-style codes. The flag is false for the first six cells
           // and true for the last two (12X and 11X).
           Rtf("p04", "4X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p04","13X", Fonts.Arial8, Alignment.LEFT,false,KnownColor.Brown,KnownColor.Brown,KnownColor.White);
			Rtf("p04","29Y", Fonts.Arial8, Alignment.LEFT,false,KnownColor.Brown,KnownColor.Brown,KnownColor.White);
           // This pattern has one more group of # placeholders than the ### ### ##0.00 used by the
           // other p keys; its 0.00 tail still makes zero print as 0.00.
           Rtf("p04", "## ### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p04","13X", Fonts.Arial8, Alignment.RIGHT,false,KnownColor.Brown,KnownColor.Brown,KnownColor.White);
			Rtf("p04","99999999999", Fonts.Arial8, Alignment.RIGHT,false,KnownColor.Brown,KnownColor.Brown,KnownColor.White);
           Rtf("p04", "12X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("p04", "11X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           // t00–t03 each register five Arial8 Brown cells with codes 6X, 6X, 7X, 7X, 14X. t00 and
           // t03 are aligned RIGHT and t01 and t02 CENTER. t00 gets no FormatRow or border call
           // below, while t01–t03 get both.
           Rtf("t00", "6X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t00", "6X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t00", "7X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t00", "7X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t00", "14X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t01", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t01", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t01", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t01", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t01", "14X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t02", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t02", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t02", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t02", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t02", "14X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t03", "6X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t03", "6X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t03", "7X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t03", "7X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           Rtf("t03", "14X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
           // The capital-P keys repeat the lower-case p21, p22, p00, p01, p02 and p03
           // registrations argument for argument: the same cell counts, codes, fonts, alignments,
           // flags and colours. A change meant for both sets has to be made in both runs. The two
           // sets differ only in the row-level calls at the end.
           Rtf("P21", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","26X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","12X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","7X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P21","8X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","4X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","26X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","13X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","12X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","11X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","9X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","7X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P22","8X", Fonts.Arial9, Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           // As with p00, this run registers twelve cells: three text codes, then nine numeric
           // ones.
           Rtf("P00", "4X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00","13X", Fonts.Arial8, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","26Y", Fonts.Arial8, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P00", "### ### ##0.00", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           // As in p01, the first cell here is RIGHT-aligned while the next two are LEFT.
           Rtf("P01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01","13X", Fonts.Arial9, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","26Y", Fonts.Arial9, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           // As with p01, these two red cells use the sectioned string whose zero section is a
           // single space.
           Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           // As in p02, the first two cells are Gray Arial9Bold and the third code is 25Y.
           Rtf("P02", "4X", Fonts.Arial9Bold, Alignment.LEFT, true, KnownColor.Gray, KnownColor.Gray, KnownColor.White);
			Rtf("P02","13X", Fonts.Arial9Bold, Alignment.LEFT,true,KnownColor.Gray,KnownColor.Gray,KnownColor.White);
			Rtf("P02","25Y", Fonts.Arial9, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           // As in p03, the second cell is 14X and is the only one here with the flag set false.
           Rtf("P03", "4X", Fonts.Arial9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03","14X", Fonts.Arial9Bold, Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P03","27Y", Fonts.Arial9Bold, Alignment.LEFT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
           Rtf("P03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// Rozmiar and Orientacja are each called once, after every cell registration, with 0,0
			// and true; neither takes a row key.
			Rozmiar(0,0);
			Orientacja(true);
			// SeparatorBeforeFirstColumn is called only for x04, with false.
			SeparatorBeforeFirstColumn("x04",false);
			// FormatRow takes a key, five integers, a font and a colour. For x rows the font is
			// CourierNew10 and the colour DarkSlateGray, matching their cells; x00 gets no
			// FormatRow call. The third integer is 5 for every x row and 0 for every p, t and P
			// row.
			FormatRow("x01",4,0,5,4,2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
			// The second integer of each border call matches the number of cells registered for
			// its key: 3 for the x keys (three cells), 11 for p01–p03, p21 and p22 (eleven cells),
			// and 5 for t01–t03 (five cells). The exception is p01's top border, which passes 0.
			// These are the arguments to check when cells are added to or removed from a key.
			// Every BottomBorder call passes 0 as its fifth integer.
			TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
			// x02 and x03 pass zero for every integer except the third, and unlike x01 and x04
			// they get no border calls.
			FormatRow("x02",0,0,5,0,0, Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0, Fonts.CourierNew10,KnownColor.DarkSlateGray);
			// x04 gets a bottom border below but no top border, whereas x01 gets both.
			FormatRow("x04",1,0,5,0,2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
			// The p rows use CourierNew12 and Black here, although their cells above were
			// registered with Arial fonts. The last two integers grow from p01 (2,2) to p02 (3,5)
			// and p03 (3,8).
			FormatRow("p01",0,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",1,0,0,3,5, Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p03",1,0,0,3,8, Fonts.CourierNew12,KnownColor.Black);
			// p04 gets FormatRow with 1,1 as its last two integers but no border call.
			FormatRow("p04",1,0,0,1,1, Fonts.CourierNew12,KnownColor.Black);
			// p21 and p22 differ only in the first integer, 2 and 1, and their border calls below
			// are identical.
			FormatRow("p21",2,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p22",1,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
			// p01's top border is the only border call whose second and third integers are both 0;
			// its bottom border uses 11 and 1 as every other p bottom border does for those two
			// positions except p03's.
			TopBorder("p01",0,0,0,2,KnownColor.Black);
			BottomBorder("p01",0,11,1,2,0,KnownColor.Black);
			// p02 passes 1 as the third integer and 4 as the fourth on both borders.
			TopBorder("p02",0,11,1,4,KnownColor.Black);
			BottomBorder("p02",0,11,1,4,0,KnownColor.Black);
			// p03 passes 2 as the third integer and 3 on top, 8 on bottom, the same 3 and 8 that
			// close p03's FormatRow.
			TopBorder("p03",0,11,2,3,KnownColor.Black);
			BottomBorder("p03",0,11,2,8,0,KnownColor.Black);
			// p21 and p22 each get a top and a bottom border with 11, 2, 2, the same values on
			// both keys.
			TopBorder("p21",0,11,2,2,KnownColor.Black);
			BottomBorder("p21",0,11,2,2,0,KnownColor.Black);
			TopBorder("p22",0,11,2,2,KnownColor.Black);
			BottomBorder("p22",0,11,2,2,0,KnownColor.Black);
			// t01 passes 2 as the first integer and t02 and t03 pass 1, the same split as p21
			// against p22; all three end in 2,2.
			FormatRow("t01",2,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
			FormatRow("t02",1,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
			FormatRow("t03",1,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
			// t01's top border passes 0 as the third integer where t02 and t03 pass 1, the same
			// split as p01 against p02; all three t bottom borders pass 1.
			TopBorder("t01",0,5,0,2,KnownColor.Black);
			BottomBorder("t01",0,5,1,2,0,KnownColor.Black);
			TopBorder("t02",0,5,1,2,KnownColor.Black);
			BottomBorder("t02",0,5,1,2,0,KnownColor.Black);
			TopBorder("t03",0,5,1,2,KnownColor.Black);
			BottomBorder("t03",0,5,1,2,0,KnownColor.Black);
			// The capital-P rows are formatted apart from their lower-case twins. P01 passes all
			// zeros and P02 zeros after its leading 1, where p01 and p02 end in 2,2 and 3,5. No
			// border call is made for any P key, and no FormatRow for P00, P21 or P22.
			FormatRow("P01",0,0,0,0,0, Fonts.CourierNew12,KnownColor.Black);
			FormatRow("P02",1,0,0,0,0, Fonts.CourierNew12,KnownColor.Black);
			// P03 repeats p03's FormatRow arguments exactly, the one capital-P row whose
			// formatting matches its lower-case twin.
			FormatRow("P03",1,0,0,3,8, Fonts.CourierNew12,KnownColor.Black);
		}
	}
}
