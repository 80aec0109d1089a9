/*
 * Registers the report's column and row formatting in an override of ReportBase.Init, and the
 * whole body is a fixed list of calls with no branching or computed values. First come Rtf calls
 * grouped by a row key: "x00" to "x04" hold three entries each, and "p21", "p22", "p00", "p01" and
 * "p02" hold eleven each. Next come two calls that take no row key, a separator setting for "x04",
 * and FormatRow, TopBorder and BottomBorder calls. These later calls name the same string keys
 * used by the Rtf groups, so renaming a key means changing every call that uses it.
 */
namespace QualaTro.Report.N1.NaStany
{
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;
    
    
    public partial class NASTANIN : QualaTro.Algor.ReportBase
    {
        
        /// <summary>
        /// Every argument is a literal, so the calls run in the same order with the same values on
        /// every invocation. Entries inside a group are told apart only by their position, so
        /// inserting or removing one shifts every later entry in that group.
        /// </summary>
        public override void Init()
        {
            // In each "x" group, the second argument runs "37X", "5X", "43X" in that order. In
            // "x00", all three entries are centered and pass true, with DarkSlateGray,
            // DarkSlateGray and White as the three colors.
            this.Rtf("x00", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x00", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x00", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // "x01" repeats the "x00" arguments except that all three entries are left-aligned.
            this.Rtf("x01", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x01", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x01", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // "x02" does not use one alignment for the whole group. Its entries are Right, Left
            // and Center in turn, so copying one entry's settings onto its neighbours would change
            // the layout.
            this.Rtf("x02", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x02", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x02", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // "x03" follows the pattern Right, Left, Right. Only its third entry differs from
            // "x02", which has Center there.
            this.Rtf("x03", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x03", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x03", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // "x04" is the only "x" group that passes false as the fifth argument, and it does so
            // on all three entries. Its alignments are Right, Center and Center.
            this.Rtf("x04", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x04", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x04", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // The "p21" group has eleven entries with second arguments "3X", "14X", "10X", "37X",
            // "3X", "13X", "12X", "15X", "12X", "12X" and "2X". "p22" and "p00" use the same
            // sequence, and "p01" and "p02" share its first five and last entries, so position n
            // means the same column in every "p" group.
            this.Rtf("p21", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "14X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "37X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In every "p" group, the closing "2X" entry is the only one that passes
            // Alignment.None together with false.
            this.Rtf("p21", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.None, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "p22" passes exactly the same Rtf arguments as "p21". The two keys differ only in
            // their FormatRow first integer (2 for "p21", 1 for "p22") and in their border calls
            // further down.
            this.Rtf("p22", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "14X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "37X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p22", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.None, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Apart from passing Red for all three colors on every entry, including the closing
            // "2X" one, "p00" matches "p21" entry for entry. No FormatRow, TopBorder or
            // BottomBorder call below names "p00", nor "x00".
            this.Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "14X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "37X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "15X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "12X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.None, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // The first five "p01" entries reuse the text-style strings of "p21" but are centered.
            // The next five replace "13X" through "12X" with a numeric pattern.
            this.Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "14X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "10X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "37X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In this .NET custom numeric pattern, each '#' is an optional digit and the '0'
            // before the point forces at least one integer digit. The spaces split digits into
            // groups of three, and the four '#' after the point keep up to four decimals, rounding
            // and dropping trailing zeros. Traced through: 1234567.5 gives "1 234 567.5", and
            // 1.23456 gives "1.2346".
            this.Rtf("p01", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The closing "2X" entry of "p01" passes Red for its colors while the ten entries
            // before it pass Black. "p02" follows the same pattern.
            this.Rtf("p01", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.None, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // "p02" uses Arial8Bold on every entry. Its first five entries pass false, while its
            // five numeric entries pass true, which is the reverse of "p01", where all ten pass
            // true.
            this.Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "14X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "10X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "37X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This is the same numeric pattern used by "p01", so a value like 1234567.5 is also
            // shown as "1 234 567.5" here, with only the font differing.
            this.Rtf("p02", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "###### ### ##0.####", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "2X", QualaTro.Algor.Fonts.Arial8Bold, QualaTro.Algor.Alignment.None, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Rozmiar and Orientacja are the only calls in Init that take no row key. They are
            // called once, after every Rtf group has been registered.
            this.Rozmiar(0, 0);
            this.Orientacja(true);
            // Only "x04" gets a SeparatorBeforeFirstColumn call, and it passes false.
            this.SeparatorBeforeFirstColumn("x04", false);
            // Every FormatRow call passes CourierNew11 and DarkSlateGray, including those for "p"
            // rows whose Rtf entries use Arial8 or Arial8Bold. For "x01", the five integers are 4,
            // 0, 5, 4, 2.
            this.FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            // "x01" is the only "x" key that gets both a TopBorder and a BottomBorder. Its
            // BottomBorder arguments 0, 3, 1, 2, 0 are repeated exactly for "x04".
            this.TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // "x02" and "x03" pass identical FormatRow arguments (0, 0, 5, 0, 0), and neither gets
            // a border call.
            this.FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            // "x04" differs from "x01" in its FormatRow first and fourth integers (1 and 0 instead
            // of 4 and 4). It has a bottom border but no top border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // "p21" and "p22" differ in FormatRow only by the first integer, which is 2 against 1.
            // Their third integer is 0, whereas the "x" rows pass 5.
            this.FormatRow("p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            // The second integer is 10 on the "p21" top border and on the "p22" bottom border, and
            // 0 on the two edges between them. The "p22" bottom border also passes 2 as its third
            // integer, where the others pass 0.
            this.TopBorder("p21", 0, 10, 0, 2, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("p21", 0, 0, 0, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            this.TopBorder("p22", 0, 0, 0, 2, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("p22", 0, 10, 2, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // "p01" and "p02" differ in FormatRow only by the first integer, which is 0 against 4.
            // Their other integers, font and color match "p21" and "p22".
            this.FormatRow("p01", 0, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("p02", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, System.Drawing.KnownColor.DarkSlateGray);
            // "p01" passes 0 as the second integer on its top border and 10 on its bottom border.
            this.TopBorder("p01", 0, 0, 0, 2, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("p01", 0, 10, 0, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // "p02" passes 10 as the second integer on both its top and bottom borders. It is the
            // only key whose two border calls match in that value.
            this.TopBorder("p02", 0, 10, 0, 2, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("p02", 0, 10, 0, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
        }
    }
}
