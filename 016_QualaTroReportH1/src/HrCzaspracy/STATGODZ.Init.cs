/*
 * Init registers display settings for fifteen row keys, x00 to x04 and p00 to p09, in three
 * stages: a run of Rtf calls per key, then the Orientacja and Skala calls, then per-key separator,
 * row-format and border calls. Each key's Rtf calls sit in one contiguous group: three calls for
 * each x key and eleven for each p key. The method returns nothing and keeps no local state.
 * Everything it sets goes through members inherited from ReportBase, and the later stages refer
 * back to the same key strings used in the Rtf stage.
 */
using System.Windows.Forms;
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrCzaspracy
{
	public partial class STATGODZ : ReportBase
	{
		/// <summary>
		/// Overrides the base Init and consists only of calls with literal arguments, so it behaves
		/// the same on every run. A key string misspelled here is not caught by the compiler and
		/// just becomes a separate key.
		/// </summary>
		public override void Init()
		{
			// Fonty / czcionki

			Rtf("x00", "37X",      Fonts.CourierNew10, Alignment.Center, true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X",       Fonts.CourierNew10, Alignment.Center, true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X",      Fonts.CourierNew10, Alignment.Center, true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X",      Fonts.CourierNew10, Alignment.Left  , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X",       Fonts.CourierNew10, Alignment.Left  , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X",      Fonts.CourierNew10, Alignment.Left  , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 and x03 differ only in the alignment of their third entry, Center for x02 and
			// Right for x03.
			Rtf("x02", "37X",      Fonts.CourierNew10, Alignment.Right , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X",       Fonts.CourierNew10, Alignment.Left  , true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X",      Fonts.CourierNew10, Alignment.Center, true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X",      Fonts.CourierNew10, Alignment.Right,  true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X",       Fonts.CourierNew10, Alignment.Left,   true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X",      Fonts.CourierNew10, Alignment.Right,  true , KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key whose boolean argument is false on all three entries. x01 to
			// x03 pass true throughout.
			Rtf("x04", "37X",      Fonts.CourierNew10, Alignment.Right,  false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X",       Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X",      Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// p00 is the only key drawn in Red. All eleven of its entries use Arial8, Left
			// alignment and true.
			Rtf("p00", "3X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "25X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "16X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "11X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			// The three calls starting here have identical arguments, and the same happens in
			// several later groups, such as the last four "8X" entries of p08. Only their position
			// within the group tells such entries apart.
			Rtf("p00", "8X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Red, KnownColor.Red, KnownColor.White);
			// In p01 the boolean is true for the first six entries, false for the four from the
			// "8X" Center entry on, and true again for the last. The 18-11-11 string sequence
			// replaces p00's 25-16 split.
			Rtf("p01", "3X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X",       Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X",       Fonts.Arial8, Alignment.Left  , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X",       Fonts.Arial8, Alignment.Left  , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X",       Fonts.Arial8, Alignment.Left  , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 has the same eleven strings as p01, but every entry is Left aligned and passes
			// true.
			Rtf("p02", "3X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X",      Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X",       Fonts.Arial8, Alignment.Left  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From p03 on, most p keys pair five leading text entries with six numeric-format
			// entries. p03 is the first to use strings ending in Z ("18Z", "16Z") in place of the
			// X strings its neighbours use.
			Rtf("p03", "3X",       Fonts.Arial8, Alignment.Left    , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X",       Fonts.Arial8, Alignment.Left    , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "18Z",      Fonts.Arial8, Alignment.Center  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the only false boolean in the p03 group. The entries on either side of it
			// pass true.
			Rtf("p03", "4X",       Fonts.Arial8, Alignment.Center  , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "16Z",      Fonts.Arial8, Alignment.Center  , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Read as a .NET custom numeric format, the semicolons split it into positive,
			// negative and zero sections. The digits keep up to two decimals and drop trailing
			// zeros, so 7.5 shows as "7.5" and -3 as "-3". The zero section is a single space, so
			// a value of 0 appears blank rather than as "0". The same string is used for every
			// numeric entry in p03 to p07 and p09.
			Rtf("p03", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true , KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 is drawn in DarkBlue. Its four leading entries pass false, and its third entry,
			// "31Z", is the widest string among the p keys' third entries. Every entry from "19Z"
			// on passes true.
			Rtf("p04", "3X",       Fonts.Arial8, Alignment.Left , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "6X",       Fonts.Arial8, Alignment.Left , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "31Z",      Fonts.Arial8, Alignment.Center , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "4X",       Fonts.Arial8, Alignment.Left , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "19Z",      Fonts.Arial8, Alignment.Left , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p04", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// p05 matches p06 and p07 entry for entry in strings, alignments and booleans. It
			// differs only in its Brown colour.
			Rtf("p05", "3X",       Fonts.Arial8, Alignment.Left , false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "6X",       Fonts.Arial8, Alignment.Left , false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "18X",      Fonts.Arial8, Alignment.Center , false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "4X",       Fonts.Arial8, Alignment.Left , false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "11X",       Fonts.Arial8, Alignment.Left , true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p05", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			// p06 reuses p04's DarkBlue colour but takes p05's X-suffixed strings, so only the
			// strings tell p04 and p06 apart visually.
			Rtf("p06", "3X",       Fonts.Arial8, Alignment.Left , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "6X",       Fonts.Arial8, Alignment.Left , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "18X",      Fonts.Arial8, Alignment.Center , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "4X",       Fonts.Arial8, Alignment.Left , false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "11X",      Fonts.Arial8, Alignment.Left , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// p07 is the only key given Arial8Bold in its Rtf calls. Its other arguments match p05
			// and p06.
			Rtf("p07", "3X",       Fonts.Arial8Bold, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "6X",       Fonts.Arial8Bold, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "18X",      Fonts.Arial8Bold, Alignment.Center , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "4X",       Fonts.Arial8Bold, Alignment.Left , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "11X",      Fonts.Arial8Bold, Alignment.Left , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{##########0.##;-##########0.##; }", Fonts.Arial8Bold, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{##########0.##;-##########0.##; }", Fonts.Arial8Bold, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{##########0.##;-##########0.##; }", Fonts.Arial8Bold, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{##########0.##;-##########0.##; }", Fonts.Arial8Bold, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{##########0.##;-##########0.##; }", Fonts.Arial8Bold, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "{##########0.##;-##########0.##; }", Fonts.Arial8Bold, Alignment.Right , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p08 is the only key other than x04 whose boolean is false on all its entries. It
			// carries no numeric-format strings, and its first entry is Center aligned where the
			// other p keys use Left.
			Rtf("p08", "3X",       Fonts.Arial8, Alignment.Center , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "6X",       Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "18X",      Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "4X",       Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "11X",      Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "11X",      Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "8X",       Fonts.Arial8, Alignment.Center , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "8X",       Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "8X",       Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "8X",       Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "8X",       Fonts.Arial8, Alignment.Left , false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// p09 has a Purple colour and six numeric entries. Their booleans run true, true,
			// false, false, false, true, unlike p03 to p07, whose numeric entries are all true.
			Rtf("p09", "3X",       Fonts.Arial8, Alignment.Left , false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "6X",       Fonts.Arial8, Alignment.Left , false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "18X",      Fonts.Arial8, Alignment.Center , false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "4X",       Fonts.Arial8, Alignment.Left , false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "11X",      Fonts.Arial8, Alignment.Left , false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right , true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
			Rtf("p09", "{##########0.##;-##########0.##; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);



			// Orientacja and Skala are called once, between the Rtf stage and the row-format
			// stage. They take only literal values.
			Orientacja(true);
			Skala(1, 100);

			// x04 is one of only two keys passed to SeparatorBeforeFirstColumn, the other being
			// p08 further down. Both pass false.
			SeparatorBeforeFirstColumn("x04", false);
			// x01 is the only x key given both a top and a bottom border call. x00 gets no
			// FormatRow or border call at all, so it keeps whatever its Rtf entries and the base
			// defaults give it.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The 3 here matches the number of Rtf entries registered for each x key. The value 11
			// in the p border calls below likewise matches the per-key count for the p keys.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 pass zero for every numeric FormatRow argument except the third, which
			// is 5 for every x key.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 is given a bottom border, but unlike x01 it has no top border call.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			// No FormatRow or border call names p00, so like x00 it is shaped only by its Rtf
			// entries.
			SeparatorBeforeFirstColumn("p08", false);
			// Every p FormatRow call passes CourierNew12 and Black, even where that key's Rtf
			// entries use Arial8 or Arial8Bold and other colours.
			FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p06", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p07", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			// p08 and p09 pass 0 for the first four numeric FormatRow arguments and 6 for the
			// last. p03 to p07 all pass 4, 0, 0, 4, 4.
			FormatRow("p08", 0, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p09", 0, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
			// In p01 the 11 sits in the second argument of the top border, while its bottom border
			// passes 0 there.
			TopBorder("p01", 0, 11, 2, 4, KnownColor.Black);
			BottomBorder("p01", 0, 0, 2, 4, 0, KnownColor.Black);
			TopBorder("p02", 0, 0, 2, 4, KnownColor.Black);
			// p02 mirrors p01: its top border has zeros, and its bottom border carries the 11 in
			// its first argument rather than its second.
			BottomBorder("p02", 11, 0, 2, 4, 0, KnownColor.Black);
			// p03 to p07 each get an identical top and bottom border pair with 11 in the second
			// argument and 0 in the third. This third argument is 2 for p01 and p02.
			TopBorder("p03", 0, 11, 0, 4, KnownColor.Black);
			BottomBorder("p03", 0, 11, 0, 4, 0, KnownColor.Black);
			TopBorder("p04", 0, 11, 0, 4, KnownColor.Black);
			BottomBorder("p04", 0, 11, 0, 4, 0, KnownColor.Black);
			TopBorder("p05", 0, 11, 0, 4, KnownColor.Black);
			BottomBorder("p05", 0, 11, 0, 4, 0, KnownColor.Black);
			TopBorder("p06", 0, 11, 0, 4, KnownColor.Black);
			BottomBorder("p06", 0, 11, 0, 4, 0, KnownColor.Black);
			TopBorder("p07", 0, 11, 0, 4, KnownColor.Black);
			BottomBorder("p07", 0, 11, 0, 4, 0, KnownColor.Black);
			// p09 gets the same border pair shape as p03 to p07 but with 0 in place of 11. p08
			// receives no border call.
			TopBorder("p09", 0, 0, 0, 4, KnownColor.Black);
			BottomBorder("p09", 0, 0, 0, 4, 0, KnownColor.Black);
		}
	}
}
