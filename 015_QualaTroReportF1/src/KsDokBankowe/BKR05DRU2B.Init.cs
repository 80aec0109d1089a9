/*
 * Sets up the layout of a report through calls inherited from ReportBase. It first gives cell
 * styles to nine row keys, p00 through p08, then sets up the page, then adds row-level formatting
 * and borders. Each Rtf call adds one entry under a row key: a pattern string, a font, an
 * alignment, a yes/no flag and three colours. Every key gets exactly fifteen entries, written as
 * one consecutive block. The later calls refer back to these keys by the same strings, so renaming
 * a key means changing every call that names it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU2B : ReportBase
    {
        /// <summary>
        /// Init overrides the ReportBase member and only issues configuration calls; it reads no
        /// data and returns nothing. Its steps run in a fixed order. All Rtf entries come first,
        /// then margins, orientation and scale, and last the separators, row formats and borders
        /// that address keys already filled in.
        /// </summary>
        public override void Init()
        {
            // Row key p00 has fifteen entries, all Arial8 and black on white. Its alignments mix
            // Center, Left and CenterAcross. The flag is no on the first, third and seventh
            // entries and yes on the other twelve.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Entries five to seven of p00 share one pattern and CenterAcross alignment and differ
            // only in the flag, which turns to no on the seventh. The last four entries of p00
            // repeat one identical call.
            Rtf("p00", "17X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Entries eight to eleven here (2X Left, then 2X, 8X and 6X CenterAcross) recur under
            // most keys. Entries nine to eleven keep exactly these patterns and CenterAcross
            // alignment under every key in the method.
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row key p01 differs from p00 at both ends. Its first four entries are 2X, 9X, 2X, 4X
            // instead of 3X, 8X, 2X, 5X. Its last four are two 11X and two 14X entries rather than
            // four 13X ones. The seventh entry again carries the no flag, as it does under every
            // key except p04.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats p01's patterns entry for entry. The differences are in alignment: the
            // first entry is CenterAcross instead of Center, and the sixth and seventh are Center
            // instead of CenterAcross. Fonts, colours and flags match p01.
            Rtf("p02", "2X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 keeps p02's first three entries but right-aligns the fourth. This is the first
            // key whose last four entries hold a numeric pattern instead of an X pattern.
            Rtf("p03", "2X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Entries five to seven of p03 are the only ones in the method with a Z suffix instead
            // of X. They also switch to CourierNew7 with centred text, while the rest of the row
            // stays Arial8.
            Rtf("p03", "20Z", Fonts.CourierNew7, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19Z", Fonts.CourierNew7, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Z", Fonts.CourierNew7, Alignment.Center, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eighth entry of p03 gets an empty pattern, as does the eighth of p04. Under
            // every other key that position holds a 2X, Left-aligned entry with the yes flag.
            Rtf("p03", "", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last four entries of p03 to p08 all use this braced pattern, right-aligned. Its
            // content follows the .NET custom numeric layout of three sections split by
            // semicolons, for positive, negative and zero. Spaces sit between digit groups and
            // 0.00 fixes two decimals. Negatives get a leading minus, and the zero section is a
            // single space, so under .NET rules a zero would be written as a space rather than
            // 0.00.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 sets the flag to no on its first three entries and yes on all twelve after them.
            // Its numeric tail matches p03, and its eighth entry is empty like p03's.
            Rtf("p04", "2X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p04 only the fifth entry uses CourierNew7, and it keeps an X suffix (20X) where
            // p03 used 20Z. The sixth and seventh return to Arial8 with 19X and 21X. The seventh
            // keeps the yes flag, unlike the seventh entry under every other key.
            Rtf("p04", "20X", Fonts.CourierNew7, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "21X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.Left, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 and p06 open with 10X, 1X, 18X, 2X, then 4X with CenterAcross. This splits the
            // leading entries differently from the 2X, 9X, 2X, 4X start of p01 to p04. Their
            // eighth to eleventh entries return to the shared 2X, 2X, 8X, 6X sequence.
            Rtf("p05", "10X", Fonts.Arial8, Alignment.Center, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "18X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "8X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 matches p05 in every pattern, font, alignment and colour. The only changes are
            // the flags on the second and fifth entries: yes under p05, no here.
            Rtf("p06", "10X", Fonts.Arial8, Alignment.Center, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "1X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "18X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "19X", Fonts.Arial8, Alignment.Center, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "19X", Fonts.Arial8, Alignment.Center, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "8X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "6X", Fonts.Arial8, Alignment.CenterAcross, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, yes, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 is the first key to use CadetBlue instead of black for the first two colour
            // arguments; the third stays White. It also sets the flag to no on all fifteen
            // entries. Its fourth and fifth entries are both 3X, where p05 and p06 have 2X and 4X.
            Rtf("p07", "10X", Fonts.Arial8, Alignment.Center, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X", Fonts.Arial8, Alignment.Left, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial8, Alignment.Center, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial8, Alignment.Center, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "2X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "8X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "6X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // p08 copies p07 call for call apart from the key, so a change meant for both must be
            // made in both blocks.
            Rtf("p08", "10X", Fonts.Arial8, Alignment.Center, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X", Fonts.Arial8, Alignment.Left, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial8, Alignment.Center, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial8, Alignment.Center, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "2X", Fonts.Arial8, Alignment.Left, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "2X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "8X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "6X", Fonts.Arial8, Alignment.CenterAcross, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, no, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // The page-level calls follow the column entries and name no row key, unlike the Rtf,
            // separator, row and border calls around them.
            MarginesInit(1, 5, 5, 2);
            // Orientacja takes the same yes flag used throughout the Rtf calls. Skala receives 100
            // for both of its arguments.
            Orientacja(yes);
            Skala(100, 100);
            // SeparatorBeforeFirstColumn is set to no for p00 and for p04 to p08. p01, p02 and p03
            // get no such call here.
            SeparatorBeforeFirstColumn("p00", no);
            SeparatorBeforeFirstColumn("p04", no);
            SeparatorBeforeFirstColumn("p05", no);
            SeparatorBeforeFirstColumn("p06", no);
            SeparatorBeforeFirstColumn("p07", no);
            SeparatorBeforeFirstColumn("p08", no);
            // FormatRow is called only for p01 to p06; p00, p07 and p08 get none. Every call
            // passes zero as its third and fourth arguments, with CourierNew12 and Black. The
            // second argument is 2 for p01, 1 for p02 and 4 for p03 to p06.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p05 and p06 raise the fifth and sixth FormatRow arguments from 2 to 3. The same
            // split, 2 for p01 to p04 and 3 for p05 and p06, recurs as the fourth argument of each
            // key's border calls below.
            FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each key from p01 to p06 gets a TopBorder followed by a BottomBorder with the same
            // leading arguments. BottomBorder takes one extra argument, 0 in every call here. No
            // border calls are made for p00, p07 or p08, the same keys left without FormatRow.
            TopBorder("p01", 0, 15, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 15, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 15, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 15, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 15, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 15, 0, 2, 0, KnownColor.Black);
            // p04 is the only key whose border calls pass 4 instead of 0 as the second argument.
            // The third argument stays 15 in all twelve border calls.
            TopBorder("p04", 4, 15, 0, 2, KnownColor.Black);
            BottomBorder("p04", 4, 15, 0, 2, 0, KnownColor.Black);
            // p05 and p06 pass 3 as the fourth border argument, matching their FormatRow values,
            // while p01 to p04 pass 2.
            TopBorder("p05", 0, 15, 0, 3, KnownColor.Black);
            BottomBorder("p05", 0, 15, 0, 3, 0, KnownColor.Black);
            TopBorder("p06", 0, 15, 0, 3, KnownColor.Black);
            BottomBorder("p06", 0, 15, 0, 3, 0, KnownColor.Black);
        }
    }
}
