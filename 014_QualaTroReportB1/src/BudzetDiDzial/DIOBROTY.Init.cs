/*
 * Lays out the DIOBROTY report by overriding ReportBase.Init with a fixed series of calls to
 * inherited configuration methods. It first registers cell entries through Rtf under ten row keys:
 * x00 to x04 get three entries each, and p21, p22, p00, p01 and p02 get eighteen each. Each entry
 * carries a format string, a font, an alignment, a flag and three colors. After all registrations
 * it sets margins and orientation and applies a separator setting to x04. It then calls FormatRow
 * on x01 to x04 and on every p key except p00, and adds borders to x01, x04, p21, p22, p01 and
 * p02.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetDiDzial
{
	public partial class DIOBROTY : ReportBase
	{
		/// <summary>
		/// All settings come from literal arguments, so every call to Init passes the same values
		/// to the inherited methods; the method reads no report data and returns nothing.
		/// </summary>
		public override void Init()
		{
			// Entries for x00: all three use Tahoma10, left alignment, the flag set to true and
			// the DarkSlateGray, DarkSlateGray, White color triple shared by every x key. The
			// second arguments 37X, 5X, 43X recur in this order for every x key.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.Tahoma10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.Tahoma10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 keeps the same strings and colors as x00 but switches all three entries to the
			// ObustronnieWyśrodkownieDlaFirm alignment.
			Rtf("x01", "37X", Fonts.Tahoma10, Alignment.ObustronnieWyśrodkownieDlaFirm,    true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.Tahoma10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.Tahoma10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 mixes alignments by position: right for the first entry,
			// ObustronnieWyśrodkownieDlaFirm for the second, left for the third.
			Rtf("x02", "37X", Fonts.Tahoma10, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.Tahoma10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.Tahoma10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x03 differs from x02 only in the third entry, which is right-aligned instead of
			// left-aligned.
			Rtf("x03", "37X", Fonts.Tahoma10, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.Tahoma10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.Tahoma10, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key whose three entries pass false for the boolean argument. Its
			// first entry is right-aligned and the other two are left-aligned.
			Rtf("x04", "37X", Fonts.Tahoma10, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.Tahoma10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.Tahoma10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false,KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 opens the p keys, which all switch to the Black, Black, White color triple. p21,
			// p22 and p00 pass the same eighteen second arguments in the same order, so a change
			// to one position should be mirrored in the other two to keep them aligned.
			Rtf("p21", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p21 the flag turns true at the eighth entry. It stays false only at the tenth and
			// twelfth entries after that, and every entry from the 99999 one onward passes true.
			Rtf("p21", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The 99999 string sits at the thirteenth position in every p key. Only p01 and p02
			// right-align that entry; p21, p22 and p00 keep ObustronnieWyśrodkownieDlaFirm.
			Rtf("p21", "99999", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "20X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "20X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 repeats p21's strings, font, alignments and flags entry for entry; only the key
			// differs.
			Rtf("p22", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "99999", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "10X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "20X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "20X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 matches p21 and p22 except that every entry uses Arial9 instead of Arial10.
			// Later in this method it gets no FormatRow, TopBorder or BottomBorder call.
			Rtf("p00", "2X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "99999", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "20X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "20X", Fonts.Arial9, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 shares its first eight and its tenth to thirteenth strings with p21. From the
			// fourteenth entry on, its strings are 9X, 8X, 18X, 12X, 22X instead of 9X, 10X, 20X,
			// 11X, 20X. Those last five entries are left-aligned.
			Rtf("p01", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The ninth p01 entry replaces 14X with a numeric pattern in Arial9, right-aligned.
			// Between the braces are three sections split by semicolons, which in .NET custom
			// numeric format syntax mean positive, negative and zero. The zero section is a single
			// space, and the spaces inside the digit groups are literal characters. Read that way,
			// 1234567.5 prints as 1 234 567.50.
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This right-aligned 99999 entry in p01 passes true, while the matching entry in p02
			// passes false.
			Rtf("p01", "99999", Fonts.Arial10, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The seventeenth p01 entry is the only one among its last six that passes false.
			Rtf("p01", "12X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "22X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 has the same strings as p01 at every position, including the numeric pattern.
			// Unlike p01 and the other p keys, its first entry is left-aligned.
			Rtf("p02", "2X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Same numeric pattern, Arial9 font, right alignment and true flag as the ninth entry
			// of p01, so those columns in p01 and p02 are configured identically.
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From here to the seventeenth entry p02 passes false everywhere. At the eleventh,
			// thirteenth and fourteenth to seventeenth positions p01 passes true.
			Rtf("p02", "2X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial10, Alignment.ObustronnieWyśrodkownieDlaFirm, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "99999", Fonts.Arial10, Alignment.DoPraweWyśrodkowanieWPionieSąsiedniParagraf, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "12X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last entry is the one among p02's final eight that passes true, matching p01's
			// final entry.
			Rtf("p02", "22X", Fonts.Arial10, Alignment.DoLewejWyśrodkowanieWPionieSąsiedniParagraf, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Page-level calls come after every Rtf registration. Their arguments are literals
			// whose meaning is defined by ReportBase.
			MarginesInit(1, 5, 5, 2);
			Orientacja(true);
			// The separator setting targets only x04, the last x key registered above.
			SeparatorBeforeFirstColumn("x04", false);
			// FormatRow takes five integers, a font and a color. All x rows use CourierNew10 and
			// DarkSlateGray, matching the x color triple. The first integer varies by key: 4 for
			// x01, 0 for x02 and x03, 1 for x04.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The second and third integers, 0 and 3, line up with the three Rtf entries
			// registered for x01. If entries are added or removed for that key, this span and the
			// one in the next call no longer match the entry count.
			TopBorder("x01", 0, 3, 1, 4,    KnownColor.DarkSlateGray);
			// The bottom border's fourth integer, 2, differs from the 4 given to TopBorder for
			// x01.
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 get FormatRow with zeros in the first, fourth and fifth integers, and no
			// border calls.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 gets a bottom border but, unlike x01, no top border.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// p rows switch to CourierNew12 and Black, matching the p color triple. The first
			// integer differs per key: 2, 1, 0 and 4 for p21, p22, p01 and p02.
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p01 is the only p row passing 1 and 1 as the last two integers. The same 1 appears
			// as the fourth argument of its TopBorder and BottomBorder calls below, where the
			// other p keys use 2.
			FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// The span 0 to 18 lines up with the eighteen Rtf entries registered for each p key. A
			// change in that count should be matched here and in the other p border calls.
			TopBorder("p21", 0, 18, 1, 2, KnownColor.Black);
			BottomBorder("p21", 0, 18, 1, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 18, 1, 2, KnownColor.Black);
			BottomBorder("p22", 0, 18, 1, 2, 0, KnownColor.Black);
			// The value 1 in the fourth position repeats the last FormatRow integers given to p01.
			TopBorder("p01", 0, 18, 1, 1, KnownColor.Black);
			BottomBorder("p01", 0, 18, 1, 1, 0, KnownColor.Black);
			// p02 ends the configuration with top and bottom borders set the same way as p21 and
			// p22.
			TopBorder("p02", 0, 18, 1, 2, KnownColor.Black);
			BottomBorder("p02", 0, 18, 1, 2, 0, KnownColor.Black);
		}
	}
}
