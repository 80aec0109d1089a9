/*
 * Configures a report's appearance by calling inherited helpers with literal arguments only. Init
 * first registers, through repeated Rtf calls, ordered groups of entries under short string keys:
 * five x keys, eight p keys, two t keys and three r keys. Each entry carries a spec string, a
 * font, an alignment, a flag and three colours. It then sets margins and scale, and applies row
 * formatting, a separator setting and top and bottom borders to a subset of those keys. Nothing is
 * computed, so the report's look changes only by editing these arguments.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using QualaTro.Algor;
using Alignment = QualaTro.Algor.Alignment;

namespace QualaTro.Report.S1.StWydruki1
{
	public partial class ZESTDOTACJI : ReportBase
	{
		/// <summary>
		/// Takes no input and returns nothing, and does the same work with the same literals on
		/// every call. In every Rtf call here the first two colours are the same value and the
		/// third is White, so recolouring a group means editing two arguments per call.
		/// </summary>
		public override void Init()
		{
			// The x00 to x04 keys each get three entries whose specs run 37X, 5X, 34X in the same
			// order, all in CourierNew10 and DarkSlateGray. They differ only in alignment and the
			// flag. x00 is all Left and x01 all Center. x02 runs Right, Center, Left and x03 runs
			// Right, Center, Right. x04 runs Right, Left, Left and passes false for the flag on
			// all three, the only x key that does.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// Each of p00 through p07 registers fourteen entries. Within a key the calls carry
			// nothing else that tells them apart, so their order is what separates the first entry
			// from the fourteenth, and moving a call inside a group shifts its settings to another
			// position. p00 repeats some specs at different positions (15X twice, 13X twice), all
			// with Arial8 and the flag true.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "25X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 and p02 pass identical arguments to all fourteen of their Rtf calls. Below,
			// their setup differs only in the first number given to FormatRow: 2 for p01 and 1 for
			// p02. An edit made to one of these two groups alone makes them diverge.
			Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p03, entries three to six use Z-suffixed specs and the rest use X specs or a
			// brace-wrapped format. The last four entries share one brace format. Entry ten is the
			// only one set to Arial7 instead of Arial8.
			Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "23Z", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "16Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "16Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "16Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The text inside the braces has the positive;negative;zero section layout of a .NET
			// custom numeric format, with a single space as the zero section. Read that way,
			// ##0.## shows at most two decimals and drops trailing zeros, so 12.5 ends in .5 and 7
			// shows no decimal part, while zero comes out blank instead of 0.
			Rtf("p03", "{###### ### ##0.##;-###### ### ##0.##; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p07 also uses Arial7 at this tenth position, whereas p04, p05 and p06 keep Arial8
			// there.
			Rtf("p03", "11X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike entry nine, these use .00, so under the same reading the decimals are always
			// two: 12.5 ends in .50 and 7 ends in .00, with zero still blank. This format fills
			// the last four positions of every key from p03 to p07.
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 and p05 have the same fourteen specs and alignments except for the third entry,
			// which is 34Z here and 18X in p05. They also differ in colour: DarkGreen here,
			// DarkBlue there. In both, entries one to nine pass false for the flag and entries ten
			// to fourteen pass true.
			Rtf("p04", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "9X", Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "34Z", Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "21Z", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "18Z", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "18Z", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "6X", Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "9X", Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "18X", Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "21Z", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "18Z", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "18Z", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "6X", Fonts.Arial8, Alignment.Justify, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// p06 passes true for the flag on its first two entries and on its last one, and false
			// on the eleven in between. Its third entry is 20X with Left alignment, where p03 and
			// p07 use 23Z with Justify.
			Rtf("p06", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "20X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "16Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "16Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "16Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "6X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Only this last numeric entry of p06 passes true; the three before it use the same
			// format with false.
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p07 matches p03 except in two places. Its first two entries pass false for the flag.
			// Its ninth entry is 6X Justify, where p03 uses the optional-decimals format at that
			// position.
			Rtf("p07", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "9X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "23Z", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "16Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "16Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "16Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "6X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "11X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// t00 and t01 register three entries each and are not named by any of the row-level
			// calls below. Both start with 3X and 10X. t00 ends with 73X and passes true on all
			// three entries, while t01 ends with 64Y and passes false on its first two.
			Rtf("t00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("t00", "10X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("t00", "73X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("t01", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("t01", "10X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("t01", "64Y", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// r00 to r02 all start with 16X and 8X. r00 ends with 8X, while r01 and r02 end with
			// 7Y. r02 repeats r01's arguments except that its first two entries pass false for the
			// flag. Of the three, only r01 receives FormatRow and TopBorder below.
			Rtf("r00", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "8X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "8X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "8X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "7Y", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "16X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "8X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "7Y", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The row-level configuration starts here, and every key it names was registered by
			// the Rtf calls above. MarginesInit receives four numbers, of which only the second is
			// non-zero.
			MarginesInit(0, 5, 0, 0);
			Skala(100, 95);
			// x04 is the only key given this setting, and it is applied before x04's FormatRow and
			// BottomBorder.
			SeparatorBeforeFirstColumn("x04", false);
			// FormatRow is passed CourierNew12 for the p and r keys and CourierNew10 for the x
			// keys. These font arguments are separate from the fonts given to each entry above, so
			// changing a cell font in an Rtf call leaves them untouched. x00, p00, t00, t01, r00
			// and r02 are never passed to FormatRow.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The x01 and x04 borders pass 0 and 3 as their second and third arguments; 3 is also
			// the number of entries each x key registered. x01 gets both a top and a bottom
			// border, and x04 only a bottom one.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 get identical FormatRow arguments, with zeros in the first, fourth and
			// fifth places, and no borders.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// The first FormatRow number differs across the p keys: 2 for p01, 1 for p02, 4 for
			// p03 to p05, 2 for p06 and 1 for p07. The last two numbers are 3 and 3 for p01 and
			// p02, and 2 and 2 for p03 to p07.
			FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p06", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p07", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// r01 gets the same five numbers, font and colour as p01. It receives a top border but
			// no bottom border.
			FormatRow("r01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("r01", 0, 3, 1, 3, KnownColor.Black);
			// Each key from p01 to p07 gets a matching top and bottom border pair passing 0 and
			// 14, and 14 is the number of entries each p key registered above. The fourth number
			// is 3 for p01 and p02 and 2 for p03 to p07, the same split as the last FormatRow
			// numbers. p00 gets no border.
			TopBorder("p01", 0, 14, 1, 3, KnownColor.Black);
			BottomBorder("p01", 0, 14, 1, 3, 0, KnownColor.Black);
			TopBorder("p02", 0, 14, 1, 3, KnownColor.Black);
			BottomBorder("p02", 0, 14, 1, 3, 0, KnownColor.Black);
			TopBorder("p03", 0, 14, 1, 2, KnownColor.Black);
			BottomBorder("p03", 0, 14, 1, 2, 0, KnownColor.Black);
			TopBorder("p04", 0, 14, 1, 2, KnownColor.Black);
			BottomBorder("p04", 0, 14, 1, 2, 0, KnownColor.Black);
			TopBorder("p05", 0, 14, 1, 2, KnownColor.Black);
			BottomBorder("p05", 0, 14, 1, 2, 0, KnownColor.Black);
			TopBorder("p06", 0, 14, 1, 2, KnownColor.Black);
			BottomBorder("p06", 0, 14, 1, 2, 0, KnownColor.Black);
			TopBorder("p07", 0, 14, 1, 2, KnownColor.Black);
			BottomBorder("p07", 0, 14, 1, 2, 0, KnownColor.Black);
		}
	}
}
