/*
 * Sets up the report's layout in a single Init override, using only calls made on the instance, so
 * every setting ends up in state held behind those calls. First it registers entries with Rtf
 * under string row keys, one call per entry, giving each a first string, a font, an alignment, a
 * flag and three colors. Then it calls Rozmiar and Skala. Finally it attaches FormatRow settings
 * and top and bottom borders to most of those keys. The keys form two families: x00–x04 with three
 * Tahoma10 DarkSlateGray entries each, and sixteen p/P keys with twelve black entries each.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        /// <summary>
        /// Each key's Rtf calls are consecutive and never interleaved with another key's calls.
        /// Editing an entry means finding the same position under every key that shares its
        /// pattern. Every key later named by FormatRow, TopBorder or BottomBorder has already been
        /// passed to Rtf by that point. Keys x00, p00 and P00 get no FormatRow or border call here,
        /// and x02 and x03 get FormatRow but no border.
        /// </summary>
        public override void Init()
        {
            // x00 through x04 all use the same three first strings in the same order ("37X", "5X",
            // "43X"), with Tahoma10 and DarkSlateGray, DarkSlateGray, White. They differ only in
            // alignment and the flag. For x00 all three entries are centered and the flag is true.
            this.Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the x00 sequence but aligns all three entries left, with the flag still
            // true.
            this.Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments by position: Right, Left, Center. Only the alignment separates
            // it from x03, whose third entry is Right instead of Center.
            this.Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03: Right, Left, Right, flag true. Apart from that third alignment it is identical
            // to x02.
            this.Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose three entries pass false as the flag, aligned Right,
            // Center, Center. It is also the key passed to SeparatorBeforeFirstColumn below.
            this.Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 have identical Rtf sequences: twelve Verdana10, left-aligned, black
            // entries. Only their FormatRow and border calls tell them apart. The first four
            // entries pass false and the last eight pass true. The string "3X" appears twice in a
            // row, and both calls are kept, so the count stays at twelve.
            this.Rtf("p21", "2X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From here on the flag is true for the rest of p21. The change happens at the fifth
            // entry, the same position as in p22.
            this.Rtf("p21", "7X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "19X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "10X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "4X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21's twelve calls exactly, including the false/true split after the
            // fourth entry. Any change to one should be mirrored in the other unless the two are
            // meant to diverge.
            this.Rtf("p22", "2X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "7X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "19X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "10X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses Arial8 and centers its first nine entries. It differs from the p01 family
            // in the fourth entry ("5X"), the seventh ("24X") and the font set. The first seven
            // entries pass false. p00 has no FormatRow or border call in this method.
            this.Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "24X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The flag switches to true at the eighth entry ("9X") and stays true for the
            // remaining five p00 entries.
            this.Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This numeric pattern has five leading '#' characters, while every later key uses
            // "#### ### ##0.00" with four. It is right-aligned, like each numeric-pattern entry
            // except those under the p02-style keys, which are centered.
            this.Rtf("p00", "##### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last two p00 entries switch fonts, first to Tahoma8 and then to Tahoma7. So
            // within one key the font can change per entry.
            this.Rtf("p00", "13X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "33X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 is passed as a string distinct from p00, but its twelve calls match p00's
            // argument for argument. Like p00, it gets no FormatRow or border settings below.
            this.Rtf("P00", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "13X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "24X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "##### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "13X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "33X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 starts with six centered Tahoma9 entries whose flag is false. The strings are
            // "2X", "4X", "3X", "5X", "7X", "13X". p11 uses the same sequence except that its
            // fourth string is "3X".
            this.Rtf("p01", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "5X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only place the file uses Alignment.Text, paired with Tahoma7. It appears
            // at the seventh entry of p01, P01, p11 and P11.
            this.Rtf("p01", "23X", Fonts.Tahoma7, Alignment.Text, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Alignment.LastAddGroup appears only here, on the "Add.MM.yyyy" entry of p01, P01,
            // p11 and P11. The p02-style keys pass the same string centered, so the special
            // alignment is tied to the key family, not to the string.
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.LastAddGroup, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric pattern here has four leading '#', one fewer than under p00 and P00.
            this.Rtf("p01", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "15X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last p01 entry is "35X" in Tahoma8. P01 and P11 replace it with "35Y", which is
            // the only Rtf difference between each lowercase key and its uppercase pair.
            this.Rtf("p01", "35X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 copies p01's first eleven entries unchanged. The real differences from p01 lie
            // in the last entry and in the zeroed FormatRow and border numbers set further down.
            this.Rtf("P01", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "5X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "7X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "23X", Fonts.Tahoma7, Alignment.Text, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.LastAddGroup, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "4X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "15X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "35Y" here versus "35X" under p01: the single differing character in the Rtf setup
            // of this pair.
            this.Rtf("P01", "35Y", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 matches p01 except for the fourth string, "3X" instead of p01's "5X". Its
            // FormatRow call matches p01 (0, 0, 0, 5, 5), but its border calls pass 12 and 1 where
            // p01 passes 0.
            this.Rtf("p11", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth string is "3X" here, where p01 has "5X". It is the only Rtf difference
            // between p11 and p01.
            this.Rtf("p11", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "7X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "23X", Fonts.Tahoma7, Alignment.Text, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.LastAddGroup, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "4X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "15X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "35X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P11 is to p11 what P01 is to p01: the same entries, "35Y" as the last, and zeros in
            // its FormatRow and border settings below.
            this.Rtf("P11", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "7X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "13X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "23X", Fonts.Tahoma7, Alignment.Text, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.LastAddGroup, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "4X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "15X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P11", "35Y", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02, p03, p04 and p05 share one Rtf sequence: Tahoma9Bold for the first ten entries,
            // then two plain Tahoma9 entries. p10, p19, p32 and p33 use the same strings and
            // fonts, except that p19 has "48Z" instead of "55Z". They differ in where the flag
            // turns true.
            this.Rtf("p02", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifth string "55Z" replaces the "7X" and "13X" pair used at this point under the
            // p01 family. The key stays at twelve entries because a later entry is different too.
            this.Rtf("p02", "55Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Under p02–p05 the flag becomes true at this date-pattern entry, the eighth. Under
            // p10, p19, p32 and p33 it stays false here, and under p10 it also stays false for the
            // next entry.
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last two entries drop the bold font to plain Tahoma9 while keeping centered
            // alignment and the true flag.
            this.Rtf("p02", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 repeats p02's twelve calls exactly. What separates it from p02 is FormatRow (6,
            // 6 instead of 1, 1) and the border calls below.
            this.Rtf("p03", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "55Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 is a third copy of the p02 sequence. Its FormatRow and border settings are
            // identical to p03's.
            this.Rtf("p04", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "55Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 is a fourth copy of the p02 sequence, again with FormatRow and borders identical
            // to p03's.
            this.Rtf("p05", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "55Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "4X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p10 starts like p02. Its first eight entries pass false, like p19, p32 and p33.
            this.Rtf("p10", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "55Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Under p10, unlike every other p02-style key, this "4X" entry also passes false. The
            // flag therefore turns true only at the numeric pattern that follows.
            this.Rtf("p10", "4X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p19 follows the p02 pattern with two changes. The fifth string is "48Z" instead of
            // "55Z", and the flag stays false through the date-pattern entry.
            this.Rtf("p19", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "48Z" is the only place this string appears. Every other p02-style key uses "55Z" at
            // this position.
            this.Rtf("p19", "48Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The flag turns true at this "4X" entry under p19, p32 and p33, one entry later than
            // under p02–p05 and one entry earlier than under p10.
            this.Rtf("p19", "4X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p32 uses the p19 flag layout (false through the date pattern) but keeps "55Z". Its
            // FormatRow and top border match p02's. Its bottom border differs from p02's only in
            // the last number, 15 instead of 0.
            this.Rtf("p32", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "55Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "4X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p33 repeats p32's twelve calls. Its FormatRow and borders match p03's, except that
            // the last BottomBorder number is 15 instead of 0.
            this.Rtf("p33", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "55Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "13Y", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "24X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "4X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "#### ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "13X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "17X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two calls take no key and are made after every Rtf registration, so they apply
            // to the report as a whole rather than to one row key.
            this.Rozmiar(0, 0);
            this.Skala(1, 90);
            // Only x04 is named here. No other key gets a SeparatorBeforeFirstColumn call, so any
            // other key is left to whatever the default is.
            this.SeparatorBeforeFirstColumn("x04", false);
            // The x keys pass CourierNew10 and DarkSlateGray, matching the DarkSlateGray used in
            // their Rtf calls. The third number is 5 for every x key and 0 for every p key. x01 is
            // the only key whose first number is 4.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 and x04 are the only x keys given borders. Their BottomBorder calls are
            // identical, and x01 also gets a top border.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow settings. These are all zeros except for the
            // shared third number 5. Neither key gets a border call.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 only in the first number (1) and fifth number (2). Its
            // bottom border below repeats x01's arguments.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Every p key gets CourierNew12 and Black. The last two numbers are always equal
            // within a p key: 5 for p01 and p11, 6 for p03, p04, p05 and p33, 3 for p19, and 2 for
            // p21 and p22. They are 1 for p02, p10 and p32, and 0 for P01 and P11.
            this.FormatRow("p01", 0, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            // Uppercase P01 zeroes every number that p01 sets. The same holds for P11 against p11,
            // and for the P01 and P11 border calls below.
            this.FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p02 and p32 share FormatRow (1, 0, 0, 1, 1). p10 differs only in its first number,
            // 2.
            this.FormatRow("p02", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // p03, p04, p05 and p33 share FormatRow (1, 0, 0, 6, 6). This matches the 6 passed as
            // their fourth border number below.
            this.FormatRow("p03", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            // p10 and p21 are the only p keys whose first FormatRow number is 2.
            this.FormatRow("p10", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p11", 0, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P11", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p19's last FormatRow numbers are 3, 3, but its border calls below pass 1. So the
            // border numbers are set on their own and do not follow FormatRow.
            this.FormatRow("p19", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p32", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p33", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 differ in FormatRow only in the first number: 2 for p21 and 1 for p22.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01 is one of only three keys whose TopBorder second number is 0 (with P01 and p22).
            // Its border calls pass 0 as the third number, as do those of P01, p21 and p22. Its
            // BottomBorder ends in 5, shared only by p11.
            this.TopBorder("p01", 0, 0, 0, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 12, 0, 0, 5, KnownColor.Black);
            // P01 keeps the 12 in BottomBorder's second position but zeroes the two numbers that
            // are 3 and 5 in p01.
            this.TopBorder("P01", 0, 0, 0, 0, KnownColor.Black);
            this.BottomBorder("P01", 0, 12, 0, 0, 0, KnownColor.Black);
            // p02 and p32 are the only keys whose TopBorder first number is 10. The other top
            // borders start with 0.
            this.TopBorder("p02", 10, 12, 1, 1, KnownColor.Black);
            this.BottomBorder("p02", 0, 12, 1, 1, 0, KnownColor.Black);
            // p03, p04, p05 and p33 pass identical TopBorder arguments (0, 12, 1, 6). Their
            // BottomBorder calls differ only in the last number: 0 for p03–p05 and 15 for p33.
            this.TopBorder("p03", 0, 12, 1, 6, KnownColor.Black);
            this.BottomBorder("p03", 0, 12, 1, 6, 0, KnownColor.Black);
            // p32 repeats p02's top border. Its bottom border ends in 15 instead of 0, as with p33
            // against p03.
            this.TopBorder("p32", 10, 12, 1, 1, KnownColor.Black);
            this.BottomBorder("p32", 0, 12, 1, 1, 15, KnownColor.Black);
            // p33's last BottomBorder number, 15, is shared only with p32. These are the two keys
            // whose first eight entries all pass false in Rtf.
            this.TopBorder("p33", 0, 12, 1, 6, KnownColor.Black);
            this.BottomBorder("p33", 0, 12, 1, 6, 15, KnownColor.Black);
            // p04 and p05 copy p03's border calls exactly, so all three render their borders
            // identically.
            this.TopBorder("p04", 0, 12, 1, 6, KnownColor.Black);
            this.BottomBorder("p04", 0, 12, 1, 6, 0, KnownColor.Black);
            this.TopBorder("p05", 0, 12, 1, 6, KnownColor.Black);
            this.BottomBorder("p05", 0, 12, 1, 6, 0, KnownColor.Black);
            // p10 and p19 pass the same numbers to both border calls (fourth number 1), even
            // though their FormatRow settings differ.
            this.TopBorder("p10", 0, 12, 1, 1, KnownColor.Black);
            this.BottomBorder("p10", 0, 12, 1, 1, 0, KnownColor.Black);
            // p11 uses 12 and 1 in the second and third border numbers, where p01 uses 0. Its top
            // border's fourth number (3) and bottom border's last number (5) match p01's.
            this.TopBorder("p11", 0, 12, 1, 3, KnownColor.Black);
            this.BottomBorder("p11", 0, 12, 1, 0, 5, KnownColor.Black);
            // P11 keeps p11's 12 and 1 but zeroes the fourth top-border number and the last
            // bottom-border number, as P01 does for p01.
            this.TopBorder("P11", 0, 12, 1, 0, KnownColor.Black);
            this.BottomBorder("P11", 0, 12, 1, 0, 0, KnownColor.Black);
            this.TopBorder("p19", 0, 12, 1, 1, KnownColor.Black);
            this.BottomBorder("p19", 0, 12, 1, 1, 0, KnownColor.Black);
            // p21 and p22 swap the 12 between their calls. p21 has 12 in its top border's second
            // number and 0 in its bottom border's. p22 has the reverse. All their other border
            // numbers match.
            this.TopBorder("p21", 0, 12, 0, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            // p22's 12 is in its bottom border, the mirror of p21's. This is the only border
            // difference between the two keys.
            this.TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 12, 0, 2, 0, KnownColor.Black);
        }
    }
}
