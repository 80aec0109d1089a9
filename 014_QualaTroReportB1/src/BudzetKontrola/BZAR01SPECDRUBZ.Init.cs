/*
 * Init sets up the layout of this report by making a long series of calls on the class and its
 * ReportBase base, with no fields or local state of its own. A string key such as "x01", "p02",
 * "P03", "e00" or "f01" ties every setting to one kind of row. First comes a run of Rtf calls.
 * Each passes a key, a format code, a font, an alignment, a flag and three colours. Next, Rozmiar
 * and Skala are called with plain numbers, and SeparatorBeforeFirstColumn names one key. Last come
 * FormatRow, TopBorder and BottomBorder calls, which refer back to the same keys, so the key
 * strings are the only link between the entry lists and the row formatting.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ: ReportBase
    {
        /// <summary>
        /// Init takes no input and returns nothing, so all of its effect lies in the order and
        /// arguments of the calls below. A later FormatRow, border or separator call reaches the
        /// entries made by Rtf only through an identical key string. Renaming a key in one place
        /// and not the others separates those settings.
        /// </summary>
        public override void Init()
        {
            // The x-keys form a group of five, x00 to x04, with three Rtf entries each. Every
            // entry in the group uses CourierNew10, DarkSlateGray for the first two colours and
            // White for the third. The keys differ only in alignment, in the flag and, for x00, in
            // its last code. x00 centres all three of its entries.
            Rtf("x00","37X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00","5X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00","42X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x01 left-aligns all three of its entries, with the flag true. Later it is the only
            // x-key that gets both a top and a bottom border, and its FormatRow values differ from
            // those of the other x-keys.
            Rtf("x01","37X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01","5X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01","43X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x02 and x03 both right-align their first entry and left-align their second. They
            // differ only in the third entry, which x02 centres and x03 right-aligns.
            Rtf("x02","37X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02","5X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02","43X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03","37X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03","5X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03","43X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x04 is the only x-key whose flag is false on all three entries. It is also the key
            // passed to SeparatorBeforeFirstColumn and the one given a bottom border below, so
            // changing this key means changing those calls too.
            Rtf("x04","37X", Fonts.CourierNew10, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04","5X", Fonts.CourierNew10, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04","43X", Fonts.CourierNew10, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // p21 and p22 share the same six codes in the same order: 18X, 31X, 11X, 14X, 11X,
            // 14X. All are Arial9, black and flagged true. Because 11X and 14X each appear twice,
            // only the position of an entry tells the two copies apart. p21 left-aligns all six
            // entries.
            Rtf("p21","18X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21","31X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21","11X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21","14X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21","11X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21","14X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p22 repeats p21 exactly, except that its first entry is centred instead of
            // left-aligned.
            Rtf("p22","18X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22","31X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22","11X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22","14X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22","11X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22","14X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The keys p00 to p04 each get six entries, 30 calls in total. Each key has one 18X
            // entry, one entry from the 33 series and four identical numeric patterns. Every entry
            // in this group is black and flagged true.
            Rtf("p00","18X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00","33Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // These four calls for p00 have identical arguments, so nothing passed tells them
            // apart. Any difference in how they are used can come only from their order or their
            // number. Adding or removing one changes p00 from six entries.
            Rtf("p00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p01 matches p00 in every argument of all six entries. The two keys differ only
            // later: p01 receives FormatRow and borders, while p00 receives neither.
            Rtf("p01","18X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01","33Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // From p02 onward, the first entry of each p-key uses Arial9Bold instead of Arial9.
            // Apart from that, the six entries of p02 and p03 match those of p00 and p01.
            Rtf("p02","18X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02","33Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03","18X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03","33Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 is the only key among p00 to p04 whose second code is "33X" rather than "33Y".
            // Its other entries follow p02 and p03, with a bold first entry and four right-aligned
            // numeric patterns.
            Rtf("p04","18X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04","33X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p05 breaks the p00 to p04 pattern. It is Crimson instead of black, and after 18X and
            // 33X it has four 11X codes instead of numeric patterns. The flag is false on the
            // first four entries and true on the last two. Of the 11X entries, only the last is
            // right-aligned.
            Rtf("p05","18X", Fonts.Arial9Bold, Alignment.Center, false, System.Drawing.KnownColor.Crimson,System.Drawing.KnownColor.Crimson, System.Drawing.KnownColor.White);
            Rtf("p05","33X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Crimson,System.Drawing.KnownColor.Crimson, System.Drawing.KnownColor.White);
            Rtf("p05","11X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Crimson,System.Drawing.KnownColor.Crimson, System.Drawing.KnownColor.White);
            Rtf("p05","11X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Crimson,System.Drawing.KnownColor.Crimson, System.Drawing.KnownColor.White);
            // These are the two p05 entries flagged true. The first is left-aligned like the 11X
            // entries before it; the second is right-aligned.
            Rtf("p05","11X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Crimson,System.Drawing.KnownColor.Crimson, System.Drawing.KnownColor.White);
            Rtf("p05","11X", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Crimson,System.Drawing.KnownColor.Crimson, System.Drawing.KnownColor.White);
            // P00 to P04 mirror p00 to p04 entry for entry, except that the second code is "31Y"
            // or "31X" instead of "33Y" or "33X". C# string literals are compared by exact
            // characters, so "P00" and "p00" are distinct strings as passed to Rtf and FormatRow.
            Rtf("P00","18X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00","31Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P01 is identical to P00 in all six entries. Only P01 is passed to FormatRow later,
            // and neither key gets a border.
            Rtf("P01","18X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01","31Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // As with p02 to p04, the first entry of P02, P03 and P04 switches to Arial9Bold. The
            // remaining five entries of each key stay Arial9.
            Rtf("P02","18X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02","31Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03","18X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03","31Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P04 is the only P-key whose second code is "31X" instead of "31Y", matching the way
            // p04 uses "33X".
            Rtf("P04","18X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04","31X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The e-keys, e00 to e03, get ten entries each in a fixed order: 1X, 3X, ######,
            // #####, 11X, 26X, 14X, the numeric pattern, 2X, 25X. For e00 the flags run false,
            // false, false, true, false, true, true, true, false, true. Only the entries holding
            // "######", "#####" and the numeric pattern are right-aligned; the rest are centred.
            Rtf("e00","1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e00","3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            // "######" and "#####" are passed exactly as written and are right-aligned, like the
            // longer numeric pattern. "######" keeps the flag false, while "#####" has it true.
            Rtf("e00","######", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e00","#####", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e00","11X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e00","26X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e00","14X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            // In the e-keys, the numeric pattern is the eighth entry, after 14X. The f-keys below
            // swap these two positions.
            Rtf("e00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e00","2X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e00","25X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            // e01 repeats e00 exactly in all ten entries, colour DarkRed included. Only the key
            // differs, and of the two only e01 is later passed to FormatRow.
            Rtf("e01","1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","######", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","#####", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","11X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","26X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","14X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","2X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            Rtf("e01","25X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkRed,System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);
            // e02 keeps the ten-entry layout and the flags of e00 but uses DeepPink for its
            // colours.
            Rtf("e02","1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","######", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","#####", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","11X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","26X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","14X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","2X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            Rtf("e02","25X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DeepPink,System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);
            // e03 uses DarkSlateBlue and keeps the e00 codes and alignments, but its flags differ.
            // Worked through: the 26X, 14X and numeric entries turn false, so e03 has the flag
            // true only on "#####" and on 25X, two entries out of ten.
            Rtf("e03","1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","######", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","#####", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","11X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            // These three entries of e03 are the ones whose flag changes from true in e00 to false
            // here.
            Rtf("e03","26X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","14X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","#### ### ##0.00", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","2X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            Rtf("e03","25X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateBlue,System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);
            // The f-keys, f00 to f02, use the same ten codes as the e-keys but put the numeric
            // pattern seventh and 14X eighth. A position-by-position comparison with an e-key
            // therefore does not line up at those two places. Flags and alignments move along with
            // their codes.
            Rtf("f00","1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","######", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","#####", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","11X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","26X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // This numeric entry of f00 comes before 14X. In the e-keys the order is the reverse.
            Rtf("f00","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","14X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","2X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f00","25X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // f01 is identical to f00 in every argument, DarkSlateGray included. Later, only f01
            // is passed to FormatRow.
            Rtf("f01","1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","######", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","#####", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","11X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","26X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","14X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","2X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("f01","25X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // f02 keeps the f-key layout and flags but uses MediumVioletRed for its colours.
            Rtf("f02","1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","######", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","#####", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","11X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","26X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","14X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","2X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            Rtf("f02","25X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.MediumVioletRed,System.Drawing.KnownColor.MediumVioletRed, System.Drawing.KnownColor.White);
            // Rozmiar and Skala are the only calls in Init without a key string, so they are not
            // tied to any row kind. They come after all 158 Rtf entries and before every call that
            // refers back to a key.
            Rozmiar(0,0);
            // Skala receives the fixed pair 1 and 93 as they stand. Nothing else in Init refers to
            // these numbers.
            Skala(1,93);
            // SeparatorBeforeFirstColumn is called once, for x04 with false. No other key is
            // passed to it.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a colour. The "00" key of every
            // group (x00, p00, P00, e00, f00) never appears in a FormatRow or border call. Among
            // the x-keys, x01 gets the values 4, 0, 5, 4, 2. The third integer is 5 for every
            // x-key and 0 for every other key.
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x01 gets both a top and a bottom border in DarkSlateGray, the colour of its Rtf
            // entries. x02 and x03 get no border call at all.
            TopBorder("x01",0,3,1,4,System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
            // x02 and x03 receive the same FormatRow values: only the third integer, 5, is
            // non-zero.
            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x04 gets 1 and 2 in the first and last positions. It also gets only a bottom border,
            // with the same arguments as the bottom border of x01.
            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
            // The p-keys are given CourierNew12 here, although their Rtf entries named Arial9 or
            // Arial9Bold. The font passed to FormatRow is a separate argument from the fonts of
            // the entries. p01 gets 0, 0, 0, 2, 2.
            FormatRow("p01",0,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p02, p03 and p04 share the values 1, 0, 0, 3, 5. These are the only keys whose last
            // two integers are 3 and 5.
            FormatRow("p02",1,0,0,3,5,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03",1,0,0,3,5,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p04",1,0,0,3,5,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p05, p21 and p22 all end in 2, 2. They differ only in the first integer: 1 for p05
            // and p22, and 2 for p21.
            FormatRow("p05",1,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The top border of p01 passes 0, 0, 0, 2. Every other p top border passes 6 as its
            // second integer. The bottom border of p01 matches p02 except in its last two
            // integers.
            TopBorder("p01",0,0,0,2,System.Drawing.KnownColor.Black);
            BottomBorder("p01",0,6,1,2,0,System.Drawing.KnownColor.Black);
            // p02 uses 1 as the third integer for both of its borders, while p03 and p04 use 2.
            TopBorder("p02",0,6,1,4,System.Drawing.KnownColor.Black);
            BottomBorder("p02",0,6,1,4,2,System.Drawing.KnownColor.Black);
            // p03 and p04 receive identical top and bottom borders. Any change meant for only one
            // of them has to be made in its own pair of calls.
            TopBorder("p03",0,6,2,4,System.Drawing.KnownColor.Black);
            BottomBorder("p03",0,6,2,4,3,System.Drawing.KnownColor.Black);
            TopBorder("p04",0,6,2,4,System.Drawing.KnownColor.Black);
            BottomBorder("p04",0,6,2,4,3,System.Drawing.KnownColor.Black);
            // p05 is the only p-key with a bottom border and no top border, and the only border
            // call whose first integer is 5 instead of 0.
            BottomBorder("p05",5,6,2,2,0,System.Drawing.KnownColor.Black);
            // p21 and p22 receive identical top and bottom border arguments: 0, 6, 2, 2 for the
            // top and 0, 6, 2, 2, 0 for the bottom.
            TopBorder("p21",0,6,2,2,System.Drawing.KnownColor.Black);
            BottomBorder("p21",0,6,2,2,0,System.Drawing.KnownColor.Black);
            TopBorder("p22",0,6,2,2,System.Drawing.KnownColor.Black);
            BottomBorder("p22",0,6,2,2,0,System.Drawing.KnownColor.Black);
            // P01 to P04 get FormatRow with all integers zero, except that P02, P03 and P04 set
            // the first integer to 1. No border call names any P-key.
            FormatRow("P01",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P02",1,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P03",1,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P04",1,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // e01, e02 and e03 get all-zero integers with CourierNew12 and Black, and they get no
            // borders. Black here differs from the DarkRed, DeepPink and DarkSlateBlue of their
            // Rtf entries.
            FormatRow("e01",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("e02",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("e03",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // f01 and f02 repeat the all-zero values of the e-keys. These are the last calls in
            // Init, so nothing after them changes the f-key settings.
            FormatRow("f01",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("f02",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
        }
    }
}
