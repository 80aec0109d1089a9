/*
 * Sets up and prints part of a report built on ReportBase. Init registers the row styles p21, p22,
 * p00, p01, p02, s00 and s01 one column at a time through Rtf, then sets margins, separators, row
 * formats and borders. A02 prints the closing "RAZEM" row in the p02 style, clears p1, and writes
 * a block of label and dotted-line rows in the s01 style. A99 only sets x. The rows A02 prints
 * depend on the p02 and s01 definitions that Init creates.
 */
using QualaTro.Algor;
namespace QualaTro.Report.N1.NaInw
{
    public partial class NI03DRU01 : ReportBase
    {
        /// <summary>
        /// Prints the closing part of the report: one p02 total row carrying the shared ilosc and
        /// wartosc values, then a two-step LineMove and five s01 rows of fixed text.
        /// </summary>
        public void A02()
        {
            // The eight values match the eight p02 column definitions in Init. So "RAZEM" sits
            // against the fourth (27X) definition, the sixth value is blank, ilosc meets the
            // one-section numeric pattern and wartosc the last three-section pattern.
            DruP("p02", "", "", "", "RAZEM", "", "", ilosc, wartosc);
            // p1 is cleared only after the total row above has been printed with the current ilosc
            // and wartosc.
            p1 = 0;
            // Moves by 2 using the s01 style before the fixed rows, which are all printed in that
            // style.
            LineMove(2, "s01");
            // s01 has six column definitions in Init, but these rows pass only four or five
            // values. Here the two label texts fall on the second (17X) and fourth (17X)
            // definitions.
            DruP("s01", "", "Podpis komisji inwentaryzacyjnej", "", "Podpis osoby materialnie odpowiedzialnej", "");
            // The dotted strings fall on the third and fifth positions, both 34X in s01. The first
            // dotted string is under the left label and the second under the right one.
            DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", "", " . . . . . . . . . . . . . . . . . . . . .");
            // This row and the next two carry only one dotted string, in the third position. The
            // second value is padded text here and a single space below, so that cell is never
            // empty.
            DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
        }
        /// <summary>
        /// Sets the shared field x to 1 and does nothing else.
        /// </summary>
        public void A99()
        {
            x = 1;
        }
        /// <summary>
        /// Called before printing to declare every row style used by the report. Each Rtf call adds
        /// one column definition to the named style, in call order, giving its descriptor or
        /// numeric pattern, font, alignment, a flag and three colours.
        /// </summary>
        public override void Init()
        {
            // p21 has eight right-aligned black Arial8 columns whose descriptors add up to
            // 3+16+9+27+4+14+14+14 = 101.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "27X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p22 repeats p21 column for column; the two differ only in the FormatRow call further
            // down.
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "27X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 keeps the eight-column layout in red. Its fourth and last three descriptors are
            // one smaller (26 and 13), giving 3+16+9+26+4+13+13+13 = 97.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "26X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 has five left-aligned text columns followed by three centred columns that take
            // numeric patterns instead of nX descriptors.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "27X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This pattern has three semicolon-separated sections, and the last one is a single
            // space. The same pattern is used again for the eighth column.
            Rtf("p01", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Unlike its neighbours, the seventh column's pattern has only one section.
            Rtf("p01", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 copies p01's descriptors, patterns and alignment, but passes false as the flag
            // for the first, second, fourth and fifth columns. The third column and the three
            // numeric columns keep true.
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "27X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // s00 has six red Arial9 columns; only the first is right-aligned. The descriptors add
            // up to 4+17+34+17+34+34 = 140.
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // s01 mirrors s00 exactly except that all three colours are black.
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The margins are set once for the whole report, after all column definitions.
            MarginesInit(0, 5, 5, 2);
            // Turns off the separator before the first column for p02, the style of the total row.
            // The other p styles keep whatever ReportBase uses by default.
            SeparatorBeforeFirstColumn("p02", false);
            // p21 differs from p22, p01 and p02 only in passing 2 instead of 1 as the second
            // FormatRow argument. All four use CourierNew11.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            // Each p style gets the same top and bottom border calls with the range 0 to 8,
            // matching its eight column definitions.
            TopBorder("p21", 0, 8, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 8, 0, 2, 0, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 8, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 8, 0, 2, 0, System.Drawing.KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 8, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 8, 0, 2, 0, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 8, 0, 2, System.Drawing.KnownColor.Black);
            // p02 is the only style whose bottom border starts with 3 instead of 0, so the total
            // row's lower edge is set apart from the rows above it.
            BottomBorder("p02", 3, 8, 0, 2, 0, System.Drawing.KnownColor.Black);
            // Both s styles drop the leading separator, like p02.
            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);
            // Only s01, of the two s styles, gets a FormatRow call. It uses CourierNew12 and the
            // values 0 and 6 in the last two integer positions, where the p styles use 2 and 2.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
        }
    } //NI03DRU01
} //QualaTro.Report.N1.NaInw
