/*
 * Sets up the layout for the PLANAM1 report through its Init override, which calls only inherited
 * ReportBase members and keeps no fields of its own. It first adds, through Rtf, a run of entries
 * for each row key from x00 to x04 and p00 to p05. Each entry carries a spec string, a font, an
 * alignment, a flag and three KnownColor values. It then passes fixed numbers to Rozmiar,
 * MarginesInit and Skala, and applies FormatRow and border settings to the keys from x01 and p01
 * onward. Init takes no input, so it passes the same values on every call.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.S1.StPlan
{
    public partial class PLANAM1 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Every Rtf entry is added before any FormatRow, TopBorder or BottomBorder call names a
        /// key.
        /// </summary>
        public override void Init()
        {
            // Each x key gets three entries, with the specs 37X, 5X and 34X in that order, all in
            // CourierNew10 and DarkSlateGray. The keys differ only in alignment and flag: x00 is
            // Left for all three entries, while x02 runs Right, Center, Left. No call passes an
            // index, so within one key the order of the calls is all that sets one entry apart
            // from the next.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false as the flag for all three entries. It is
            // also the key handed to SeparatorBeforeFirstColumn below.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Each p key from p00 to p05 gets nine entries. The numbers in the X specs do not add
            // up the same way for every key: p00 gives 15+29+3+4+11+11+13+13+6 = 105, while p01
            // and p02 give 10+19+3+3+14+15+13+15+6 = 98.
            Rtf("p00", "15X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "29X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only this fourth p01 entry uses Arial7. Its p02 counterpart stays Arial8, and p02
            // switches to Arial7 for its seventh and eighth entries instead.
            Rtf("p01", "3X", Fonts.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 25Z is the only spec in this file that ends in Z instead of X, and it is passed on
            // as written.
            Rtf("p03", "25Z", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as a .NET custom numeric format, ##0.## keeps at least one integer digit and up
            // to two decimals and drops trailing zeros, so 12.5 shows as 12.5 and 3.0 as 3.
            Rtf("p03", "##0.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces are three .NET numeric format sections: positive, negative and
            // zero. The spaces in the pattern are literal, so 1234567.5 fills the placeholders
            // from the right as 1 234 567.50. A negative value gets a leading minus, and zero
            // becomes a single space. This string recurs four times in each of p03, p04 and p05.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 follows the p03 layout in DarkBlue, with a few differences. Its second spec is
            // 18X instead of 25Z, and its fourth entry is a 3X spec instead of ##0.##. Its first
            // two entries also pass false as the flag.
            Rtf("p04", "9X", Fonts.Arial8, Alignment.LeftNoWrap, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "18X", Fonts.Arial8, Alignment.LeftNoWrap, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p05 matches p04 in specs and flags but goes back to Black and sets its first two
            // entries in Arial8Bold.
            Rtf("p05", "9X", Fonts.Arial8Bold, Alignment.LeftNoWrap, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "18X", Fonts.Arial8Bold, Alignment.LeftNoWrap, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Arial8, Alignment.LeftNoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar, MarginesInit and Skala take fixed numbers only, and Skala gets 100 for both
            // of its arguments.
            Rozmiar(100, 0);
            MarginesInit(0, 5, 0, 0);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow is called for x01 to x04 and p01 to p05 but never for x00 or p00, so those
            // two keys are set only by their Rtf entries. The x rows pass CourierNew10 and
            // DarkSlateGray, the same font and color as their entries.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
            // The x borders pass 3 as their second number, which is the entry count of each x key,
            // and the p borders pass 9, the count for each p key. In each border call, the number
            // after the 1 equals a FormatRow number of the same key: top borders match FormatRow's
            // fourth number and bottom borders its fifth. For example, x01 has FormatRow
            // 4,0,5,4,2, TopBorder 4 and BottomBorder 2.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get no border, and every FormatRow number for them is zero except the
            // third, 5.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets a bottom border but no top border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows pass CourierNew12 to FormatRow, even though all their Rtf entries use
            // Arial fonts.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each key from p01 to p05 gets a top and bottom border pair with the same numbers.
            // The pairs pass 3 after the 1 for p01 and p02, and 2 for p03 to p05.
            TopBorder("p01", 0, 9, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 9, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 9, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 9, 1, 3, 0, KnownColor.Black);
            TopBorder("p03", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("p03", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("p04", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("p04", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("p05", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("p05", 0, 9, 1, 2, 0, KnownColor.Black);
        }
    }
}
