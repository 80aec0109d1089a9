#pragma warning disable

namespace QualaTro.Report.H1.HrNieobecnosci
{
	using QualaTro.Algor;
	public partial class WYKORZURL: ReportBase {
		/// <summary>
		/// Runs straight through with no branches, so its effect depends only on the argument
		/// values and the call order. Every Rtf call has the same shape: key, a string, a font, an
		/// alignment, a flag and three colours. Entries for one key are grouped together and no
		/// position index is passed. Within a key, the order of the calls is therefore the only
		/// thing that tells entries apart. Several p keys share the same sequence of second
		/// arguments, so changing one key's sequence leaves it out of step with the others.
		/// </summary>
		public override void Init() {
		// x00 gets three entries, 37X, 5X and 43X, all centred with the flag true, in Courier New
		// 10 with DarkSlateGray, DarkSlateGray and White. Every x key reuses this token sequence,
		// font and colour set, and they differ only in alignment and the flag. x00 and p00 are the
		// only keys that get no FormatRow, TopBorder or BottomBorder call later in Init.
		this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.TextAlignMiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.TextAlignMiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.TextAlignMiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		// x01 repeats x00's arguments except that all three entries are left-aligned.
		this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		// x02 mixes alignments per entry: right, left, centre. x03 below uses right, left, right,
		// so the two keys differ only in the alignment of their third entry.
		this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.TextAlignMiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		// x04 is the only x key with the flag false on all three entries, aligned right, centre,
		// centre. It is also one of the two keys passed to SeparatorBeforeFirstColumn. It gets a
		// FormatRow and a BottomBorder but no TopBorder.
		this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.TextAlignMiddleRight, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.TextAlignMiddleCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.TextAlignMiddleCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
		// The p keys switch to Arial 8 and fifteen entries each. p21's second arguments run 4X,
		// 5X, 31X, 3X, 5X, 3X, then 5X, 6X, 6X, 5X, 6X, 5X, 5X, 5X, 5X, and p22 and p00 pass
		// exactly this sequence. The first six entries here are left-aligned with the flag true.
		this.Rtf("p21", "4X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "31X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// From entry 7 on, p21 repeats one group of three entries three times, at entries 7 to 9,
		// 10 to 12 and 13 to 15. Each group has two left-aligned entries with the flag false, then
		// one TextAlignNone entry with the flag true.
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "6X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// Here TextAlignNone is paired with the flag true, the reverse of its neighbours. In p03
		// and p04, TextAlignNone always comes with the flag false.
		this.Rtf("p21", "6X", Fonts.Arial8, Alignment.TextAlignNone, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "6X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignNone, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p21", "5X", Fonts.Arial8, Alignment.TextAlignNone, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// p22 passes the same fifteen second arguments as p21, but every entry is left-aligned
		// with the flag true. It has none of p21's TextAlignNone or false entries.
		this.Rtf("p22", "4X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "31X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "6X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "6X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "6X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p22", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// p00 is the only key that passes Red, in the first two colour slots, with White third as
		// in every call in Init. Its alignment pattern is shared by p01 and p02: entries 1 and 2
		// right, entry 3 centred, entries 4 to 6 left, entries 7 to 15 right. Every p00 entry has
		// the flag true.
		this.Rtf("p00", "4X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		// Entry 3 is the only centred entry in p00, p01 and p02. In p03 the same position is
		// right-aligned, and in p21 and p22 it is left-aligned.
		this.Rtf("p00", "31X", Fonts.Arial8, Alignment.TextAlignMiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "6X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "6X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "6X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		this.Rtf("p00", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
		// p01 keeps p00's alignments and flags but uses Black. For entries 7 to 15 it passes a
		// format pattern in place of the nX tokens used by the other keys.
		this.Rtf("p01", "4X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "31X", Fonts.Arial8, Alignment.TextAlignMiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// The pattern has three semicolon-separated sections in .NET custom numeric format style:
		// positive values, negative values with a leading minus, and zero as a single space. Read
		// that way, a zero value prints as a blank instead of 0, and the # placeholders never pad
		// with leading zeros.
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// p02 registers the same fifteen Rtf arguments as p01, call for call. The two keys differ
		// only in the FormatRow and border values set later.
		this.Rtf("p02", "4X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "31X", Fonts.Arial8, Alignment.TextAlignMiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "5X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// p03 departs from the shared sequence. Entries 8, 11 and 14 pass 8X, 8X and 7X, where
		// p21, p22 and p00 pass 6X, 6X and 5X. Its first three entries are all right-aligned,
		// whereas p00 to p02 centre entry 3.
		this.Rtf("p03", "4X", Fonts.Arial8, Alignment.TextAlignMiddleRight, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "31X", Fonts.Arial8, Alignment.TextAlignMiddleRight, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// Entry 5 of p03 is the only TextAlignNone entry outside p21 and p04, and its flag is
		// false.
		this.Rtf("p03", "5X", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// The flag switches here: p03's entries 1 to 5 pass false and entries 6 to 15 pass true.
		this.Rtf("p03", "3X", Fonts.Arial8, Alignment.TextAlignMiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "8X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "6X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "8X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "7X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p03", "5X", Fonts.Arial8, Alignment.TextAlignMiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// p04 passes three non-empty tokens, 4X, 10X and 82X, all centred with the flag false.
		// Then come twelve entries with an empty second argument and TextAlignNone.
		this.Rtf("p04", "4X", Fonts.Arial8, Alignment.TextAlignMiddleCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "10X", Fonts.Arial8, Alignment.TextAlignMiddleCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "82X", Fonts.Arial8, Alignment.TextAlignMiddleCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// These twelve identical calls bring p04 to fifteen entries, the same count as every other
		// p key.
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		this.Rtf("p04", "", Fonts.Arial8, Alignment.TextAlignNone, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
		// Rozmiar, MarginesInit and Skala take only numeric literals here. They run after every
		// Rtf entry and before any FormatRow or border call.
		this.Rozmiar(0,0);
		this.MarginesInit(0,5,5,2);
		this.Skala(1,95);
		// SeparatorBeforeFirstColumn is called only for x04 and p04, each with false. Each of
		// these keys is the last one registered in its group.
		this.SeparatorBeforeFirstColumn("x04", false);
		// FormatRow gives x01 to x04 Courier New 10 and DarkSlateGray, matching the font and
		// colours of their Rtf entries. Only the five integers differ: x01 passes 4,0,5,4,2, x02
		// and x03 pass 0,0,5,0,0, and x04 passes 1,0,5,0,2.
		this.FormatRow("x01", 4,0,5,4,2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
		// x01 is the only x key with a TopBorder. The 3 passed here equals the number of Rtf
		// entries registered for each x key. Likewise, the 15 in most p border calls equals the p
		// entry count.
		this.TopBorder("x01", 0,3,1,4,System.Drawing.KnownColor.DarkSlateGray);
		this.BottomBorder("x01", 0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
		this.FormatRow("x02", 0,0,5,0,0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
		this.FormatRow("x03", 0,0,5,0,0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
		this.FormatRow("x04", 1,0,5,0,2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
		// x04's BottomBorder passes the same values as x01's, so the first and last formatted x
		// rows share one bottom border setting.
		this.BottomBorder("x04", 0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
		this.SeparatorBeforeFirstColumn("p04", false);
		// The p rows get Courier New 12 and Black from FormatRow, although their Rtf entries
		// passed Arial 8. The font given here is a separate argument from the per-entry fonts
		// registered above.
		this.FormatRow("p01", 2,0,0,4,4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
		this.FormatRow("p02", 4,0,0,4,4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
		// p01 and p02 share their last three integers, 0,4,4, as do p03 and p04 with 0,3,5. Within
		// each pair, only the first integer differs.
		this.FormatRow("p03", 4,0,0,3,5, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
		this.FormatRow("p04", 0,0,0,3,5, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
		// p21 and p22 are formatted after p01 to p04 and differ only in the first integer, 2
		// against 1. Their border calls below are identical, 0,15,2,2 on top and 0,15,2,2,0 at the
		// bottom.
		this.FormatRow("p21", 2,0,0,2,2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
		this.FormatRow("p22", 1,0,0,2,2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
		// Each p key except p00 gets one TopBorder and one BottomBorder, and the third argument
		// varies. p01 passes 2 on top and 1 at the bottom, p02 passes 0 and 0, p03 and p04 pass 1
		// and 2, and p21 and p22 pass 2 and 2. Every BottomBorder in Init passes 0 as its fifth
		// integer.
		this.TopBorder("p01", 0,15,2,4,System.Drawing.KnownColor.Black);
		this.BottomBorder("p01", 0,15,1,4,0,System.Drawing.KnownColor.Black);
		// p02's TopBorder is the only border call with a nonzero first argument, 5. Every other
		// TopBorder and BottomBorder in Init passes 0 there.
		this.TopBorder("p02", 5,15,0,4,System.Drawing.KnownColor.Black);
		this.BottomBorder("p02", 0,15,0,4,0,System.Drawing.KnownColor.Black);
		this.TopBorder("p03", 0,15,1,4,System.Drawing.KnownColor.Black);
		this.BottomBorder("p03", 0,15,2,4,0,System.Drawing.KnownColor.Black);
		// p04 passes 0 in the second slot of both border calls, where the other p keys pass 15.
		// Its remaining values match p03's borders exactly.
		this.TopBorder("p04", 0,0,1,4,System.Drawing.KnownColor.Black);
		this.BottomBorder("p04", 0,0,2,4,0,System.Drawing.KnownColor.Black);
		this.TopBorder("p21", 0,15,2,2,System.Drawing.KnownColor.Black);
		this.BottomBorder("p21", 0,15,2,2,0,System.Drawing.KnownColor.Black);
		this.TopBorder("p22", 0,15,2,2,System.Drawing.KnownColor.Black);
		this.BottomBorder("p22", 0,15,2,2,0,System.Drawing.KnownColor.Black);
		}
	}
}
