/*
 * Sets up the layout entries for one report by calling inherited ReportBase members. Each Rtf call
 * registers an entry under a short string key with a pattern, a font, an alignment, a boolean flag
 * and three colors. The calls sharing one key sit together in a fixed sequence. The keys fall into
 * three groups, starting with x, w and p. After the entries come the margin, scale and separator
 * settings. Then come FormatRow, TopBorder and BottomBorder calls, and each key they name already
 * has entries above, so this method both defines the keys and then refers back to them.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class PORTFEL205 : ReportBase
    {
        /// <summary>
        /// Nothing is read or returned, so the whole effect of this override is the state its calls
        /// build inside the base class. Keep the three phases in their order: Rtf entries first,
        /// then MarginesInit, Skala and SeparatorBeforeFirstColumn, then the row and border calls,
        /// which name keys already registered.
        /// </summary>
        public override void Init()
        {
            //  Wydruk
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Every x key gets the same three patterns, 37X, 5X and 43X, in that order, with
            // Tahoma10 and the colors DarkSlateGray, DarkSlateGray and White. So x00 to x04 differ
            // only in alignment and the flag. x00 is right-aligned in all three entries and,
            // unlike x01 to x04, gets no FormatRow or border call later.
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centers all three entries. It is also the only x key given both a top and a
            // bottom border below.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 runs left, center, right across its three entries, while x03 runs left, center,
            // left. Apart from that the two keys match, and both later get a FormatRow with
            // all-zero numeric arguments.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false in all three entries. It is also the key
            // named in SeparatorBeforeFirstColumn and given a FormatRow and a bottom border of its
            // own.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            //  Liczniki  23.10.2003

            Rtf("w21", "12X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w21 has seven entries in Tahoma9 with Black, Black and White. Its four 14X entries
            // are identical in every argument, so only their count and position in the sequence
            // tell them apart.
            Rtf("w21", "4X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "29Z", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w00 repeats w21 argument for argument. Unlike w21, it gets no FormatRow, TopBorder
            // or BottomBorder call later in this method.
            Rtf("w00", "12X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "4X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "29Z", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w01 keeps the first three patterns of w21, but its first entry has the flag false.
            // Its last four entries replace the centered 14X with a left-aligned semicolon
            // pattern.
            Rtf("w01", "12X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "4X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "29Z", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The pattern has three sections split by semicolons. The first is the positive form
            // with seven leading # signs. The second starts with a literal minus and has six #
            // signs. The third, after the second semicolon, is a single space. Digit groups are
            // separated by spaces, and both number sections end in 0.00.
            Rtf("w01", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w11 is w01 rendered in Tahoma9Bold, and both of its first two entries have the flag
            // false instead of only the first. Among the w keys, only w11 gets the bold font.
            Rtf("w11", "12X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "4X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "29Z", Fonts.Tahoma9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //  Pas ofertowy


            Rtf("p21", "9999", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 has twelve entries in Tahoma10 with black colors, in the order 9999, 10X, 3X,
            // 99999, 9999, 9X, 21X, 2X, 9.9999, 2X, 15X, 15X. The third, fourth and eighth entries
            // have the flag false; the rest are true.
            Rtf("p21", "10X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Tahoma10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "99999", Fonts.Tahoma10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9999", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Tahoma10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9.9999", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 follows p21 entry by entry with four changes. It uses Tahoma9, it has 10X where
            // p21 has 9X, it has 22X where p21 has 21X, and its last two entries are 14X where p21
            // has 15X. Flags and alignments match p21, and p00 gets no FormatRow or border call
            // later.
            Rtf("p00", "9999", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "99999", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9999", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "22X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9.9999", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 matches p00 in its first eight entries. It then diverges at the ninth, which is
            // examined below, and its last two centered 14X entries become the left-aligned
            // semicolon pattern also used in w01.
            Rtf("p01", "9999", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "99999", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9999", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "22X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p01, the ninth entry is a right-aligned 5X where p21 and p00 have a left-aligned
            // 9.9999. This 5X carries on into p02, p10, p11 and p12.
            Rtf("p01", "5X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 is p01 with DarkSlateGray in place of Black for the first two colors, the same
            // scheme the x keys use. Its later FormatRow still passes KnownColor.Black, just as it
            // does for p01.
            Rtf("p02", "9999", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "99999", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "9999", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "22X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "2X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "5X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "2X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p10 switches to Tahoma9Bold and opens with 4X where the other p keys have 9999, and
            // its fourth and fifth entries are 4X. All its entries are right-aligned except the
            // fourth and fifth. Its last two entries are 15X and 20X rather than the semicolon
            // pattern.
            Rtf("p10", "4X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "10X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "10X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "22X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "2X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "5X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "2X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "15X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only this last 20X entry of p10 has the flag true; the other eleven are false.
            Rtf("p10", "20X", Fonts.Tahoma9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11 and p12 register identical entries. What separates them is the numeric arguments
            // of their FormatRow calls further down, since their border calls are also the same.
            Rtf("p11", "4X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "10X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "10X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "22X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "5X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike the 2X in the same position in p10, this one has the flag true. The same
            // holds in p12.
            Rtf("p11", "2X", Fonts.Tahoma9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p12", "4X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "10X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "3X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "4X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "4X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "10X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "22X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "2X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "5X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "2X", Fonts.Tahoma9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // These are called once, after every Rtf entry and before any FormatRow or border
            // call, and they take numeric arguments only.
            MarginesInit(1, 5, 5, 2);
            Skala(100, 100);
            // x04 is the only key passed here, with false as the second argument. It is the same
            // key that has the flag false in all three of its entries.
            SeparatorBeforeFirstColumn("x04", false);

            // The FormatRow calls for x keys all use CourierNew10 and DarkSlateGray. Of those, x01
            // has the most nonzero arguments, with 4, 5, 4 and 2.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The third argument, 3, equals the number of Rtf entries each x key has. Likewise the
            // p keys below use 12 and the w keys use 7, matching their twelve and seven entries.
            // So changing the entry count for a key makes it differ from these values unless they
            // change too.
            TopBorder("x01", 0x0000, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0x0000, 3, 1, 2, 0x0000, KnownColor.DarkSlateGray);

            // x02 and x03 get a FormatRow with zero in every numeric position and no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 gets a FormatRow and a bottom border but no top border. Its border calls use 2
            // in the fifth argument, like x01's bottom border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0x0000, 3, 1, 2, 0x0000, KnownColor.DarkSlateGray);

            // All p and w rows use CourierNew12 with Black, including p02, whose Rtf entries were
            // registered with DarkSlateGray.
            FormatRow("p21", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p10", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // These two calls are the only place where p11 and p12 differ: p11 passes 2, 1, 0 in
            // the first, fourth and fifth numeric positions and p12 passes 1, 0, 1.
            FormatRow("p11", 2, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);

            // w21 and w11 both start with 4 in the first numeric position. w01 passes zeros
            // throughout, like p01 and p02.
            FormatRow("w21", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w11", 4, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);

            // The fifth argument follows the same pattern in both groups. The keys ending in 21
            // use 2, the plain keys w01, p01 and p02 use 0, and the bold keys w11, p10, p11 and
            // p12 use 1.
            TopBorder("p21", 0x0000, 12, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0x0000, 12, 1, 2, 0x0000, KnownColor.Black);

            // p01 and p02 get identical top and bottom border calls with 0 in the fifth argument,
            // matching their all-zero FormatRow calls.
            TopBorder("p01", 0x0000, 12, 1, 0, KnownColor.Black);
            BottomBorder("p01", 0x0000, 12, 1, 0, 0x0000, KnownColor.Black);

            TopBorder("p02", 0x0000, 12, 1, 0, KnownColor.Black);
            BottomBorder("p02", 0x0000, 12, 1, 0, 0x0000, KnownColor.Black);

            // The three bold p keys share identical border arguments, so among them only their Rtf
            // entries and FormatRow values differ.
            TopBorder("p10", 0x0000, 12, 1, 1, KnownColor.Black);
            BottomBorder("p10", 0x0000, 12, 1, 1, 0x0000, KnownColor.Black);

            TopBorder("p11", 0x0000, 12, 1, 1, KnownColor.Black);
            BottomBorder("p11", 0x0000, 12, 1, 1, 0x0000, KnownColor.Black);

            TopBorder("p12", 0x0000, 12, 1, 1, KnownColor.Black);
            BottomBorder("p12", 0x0000, 12, 1, 1, 0x0000, KnownColor.Black);

            // The w border calls use 7, the count of entries each w key registered above, with 2
            // in the fifth argument for w21, as for p21.
            TopBorder("w21", 0x0000, 7, 1, 2, KnownColor.Black);
            BottomBorder("w21", 0x0000, 7, 1, 2, 0x0000, KnownColor.Black);

            TopBorder("w01", 0x0000, 7, 1, 0, KnownColor.Black);
            BottomBorder("w01", 0x0000, 7, 1, 0, 0x0000, KnownColor.Black);

            // w11 uses 1 in the fifth argument, the same value as the bold p keys p10, p11 and
            // p12.
            TopBorder("w11", 0x0000, 7, 1, 1, KnownColor.Black);
            BottomBorder("w11", 0x0000, 7, 1, 1, 0x0000, KnownColor.Black);
        }
    }
}
