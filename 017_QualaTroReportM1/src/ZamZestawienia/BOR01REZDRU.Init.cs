/*
 * Sets up the layout constants for the BOR01REZDRU report in one Init override. A long run of Rtf
 * calls ties each string key, such as "p03" or "q05", to a format string, a font, an alignment, a
 * true/false flag and three colours. One Skala call follows, and then per-key calls for
 * separators, row formatting and borders. Calls for each key sit together, so the top-to-bottom
 * order within a key is kept exactly as written. The method holds no state of its own; everything
 * it sets goes through inherited ReportBase methods, and keys that differ only in letter case,
 * such as "p00" and "P00", are passed as distinct strings.
 */
using QualaTro.Algor;
using System;
using System.Drawing;

namespace QualaTro.Report.M1.ZamZestawienia
{
    public partial class BOR01REZDRU : ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing. Every effect is an inherited call with constant
        /// arguments, so running Init twice makes each call again with identical arguments.
        /// </summary>
        public override void Init()
        {
            // The p00 block has twelve calls, all right-aligned Verdana8 with the flag true and
            // red as the first two colours; "13X" appears three times and "11X" twice, so only
            // nine distinct format strings are used. Removing a seeming duplicate changes the
            // count and order of calls for this key.
            Rtf("p00", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "22X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "35X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "23X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // P00 repeats p00 argument for argument, differing only in the case of the key.
            // Neither p00 nor P00 receives any of the separator, FormatRow or border calls further
            // down.
            Rtf("P00", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "22X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "35X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "23X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 uses the same format strings as p00 except the tenth, which is "9X" instead of
            // "13X", and it switches all three colours to black. p01 and p02 receive identical
            // twelve-call lists here and are told apart only by the FormatRow and border calls
            // below.
            Rtf("p01", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "22X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "35X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Same twelve calls as p01; below, p02 gets 1 rather than 2 as the first FormatRow
            // number, and a BottomBorder where p01 gets a TopBorder.
            Rtf("p02", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "22X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "35X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "23X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the first block to mix Left, Right and Decimal alignment and to use strings
            // ending in "Y" (22Y, 35Y, 31Y). Positions seven to nine hold digit patterns instead
            // of the NX-style strings, and the ninth is the only one in the block set in Arial8
            // rather than Verdana8.
            Rtf("p03", "2X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "35Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "31Y", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This pattern has eleven leading '#' and ends "0.0000#"; the matching p04 entry has
            // eight and ends the same way, while p05 and p06 drop the decimal part entirely.
            Rtf("p03", "###########0.0000#", Fonts.Verdana8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#########", Fonts.Verdana8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Three parts separated by semicolons, the middle one starting with a minus sign and
            // the last being a single '#'. p04, p05 and p06 use the same three-part shape but with
            // "0.00" where this one has "0.00##".
            Rtf("p03", "{##### ### ##0.00##;-##### ### ##0.00##;#}", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P03 duplicates p03 call for call. Unlike p00 and P00, these two keys diverge later:
            // FormatRow gives P03 a first number of 0 where p03 gets 1, while both receive the
            // same TopBorder.
            Rtf("P03", "2X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "22Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "35Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "31Y", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "###########0.0000#", Fonts.Verdana8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#########", Fonts.Verdana8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{##### ### ##0.00##;-##### ### ##0.00##;#}", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "9X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 is the only block of eleven calls, one fewer than its neighbours, and the only
            // one with the flag false on every call. Positions four and six to nine use bold
            // fonts, the third call is the only Center alignment in the file, and the last two are
            // right-aligned Arial8 "10X".
            Rtf("p04", "2X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "22X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "31X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "########0.0000#", Fonts.Verdana8Bold, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Verdana8Bold, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00;#}", Fonts.Arial8Bold, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 and p06 receive identical twelve-call lists in which the flag is false on every
            // call but the last. These are the only blocks where the flag changes within a key.
            Rtf("p05", "2X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "22X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "35X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "15X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "########" has no decimal part, while the next entry, "#########", matches the p03
            // string at the same position.
            Rtf("p05", "########", Fonts.Verdana8, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "#########", Fonts.Verdana8, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "9X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Mirrors p05 exactly. Below, p05 gets 4 as the last FormatRow number and no border,
            // while p06 gets 0 and a BottomBorder with the same numbers as p02.
            Rtf("p06", "2X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "22X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "35X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "15X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "########", Fonts.Verdana8, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "#########", Fonts.Verdana8, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Each q block repeats one string: q02 twice "46X", q03 three times "31X", q04 four
            // times "23X". All of these calls are right-aligned Verdana8 with the flag false.
            Rtf("q02", "46X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q02", "46X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "31X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "31X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "31X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // q05 switches to Verdana9 and holds the only Justify alignment in the file. Its three
            // calls use three different alignments: Justify, Right and Decimal.
            Rtf("q05", "30X", Fonts.Verdana9, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q05", "26X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q05", "30X", Fonts.Verdana9, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // v01 has a single call, the only one using Verdana9BoldUnderline. v02 follows with
            // three calls, each in a different font.
            Rtf("v01", "21X", Fonts.Verdana9BoldUnderline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "15X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "32X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "33X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Skala is called once, with equal arguments, after every Rtf call and before any
            // per-key separator, row or border call.
            Skala(100, 100);

            // Every call passes false. The keys covered are p04, q02 to q05, v01 and v02; p00 to
            // p03, P00, P03, p05 and p06 get no such call.
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("q02", false);
            SeparatorBeforeFirstColumn("q03", false);
            SeparatorBeforeFirstColumn("q04", false);
            SeparatorBeforeFirstColumn("q05", false);
            SeparatorBeforeFirstColumn("v01", false);
            SeparatorBeforeFirstColumn("v02", false);
            // Every FormatRow call passes CourierNew12 and black, with 0 as the second and fourth
            // numbers. v01 is the only key with a nonzero third number (80). The last number is 2
            // for the q and v keys, 4 for p04 and p05, and 0 for the rest.
            FormatRow("v01", 1, 0, 80, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q03", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q04", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q05", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01 is the only key given 2 as the first number and P03 the only one given 0; every
            // other key passes 1, which is what separates p03 from P03 here.
            FormatRow("p01", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p01, p03 and P03 get TopBorder and p02 gets BottomBorder, all with the numbers 0,
            // 12, 1, 0. Each of these keys has twelve Rtf calls above.
            TopBorder("p01", 0, 12, 1, 0, KnownColor.Black);
            BottomBorder("p02", 0, 12, 1, 0, 0, KnownColor.Black);
            TopBorder("p03", 0, 12, 1, 0, KnownColor.Black);
            TopBorder("P03", 0, 12, 1, 0, KnownColor.Black);
            // p04's BottomBorder is the only one with different numbers (3, 10, 1, 3, 0), and p04
            // is also the only key set up above with eleven Rtf calls rather than twelve.
            BottomBorder("p04", 3, 10, 1, 3, 0, KnownColor.Black);
            // p06 ends the sequence with the same BottomBorder numbers as p02. p05, which shares
            // its Rtf list, gets no border call.
            BottomBorder("p06", 0, 12, 1, 0, 0, KnownColor.Black);
        }
    }
}
