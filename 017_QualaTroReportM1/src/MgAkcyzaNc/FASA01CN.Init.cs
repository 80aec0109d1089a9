/*
 * Sets up the layout and styles for the report. Init first calls Rtf once per cell definition,
 * grouped by row key. Each call passes a spec string, a font, an alignment, a boolean flag and
 * three colours. Init then sets the page size, margins and scale, and gives several keys their row
 * padding and top and bottom borders. Keys beginning with x use Courier New 10 in DarkSlateGray
 * with three definitions each. Keys beginning with p use Verdana or Arial in black or navy with
 * eight definitions each.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgAkcyzaNc
{

    /// <summary>
    /// m1.FASA01CN
    /// </summary>
    public partial class FASA01CN : ReportBase
    {
        /// <summary>
        /// Every call here is to a ReportBase helper. Init only registers formats and settings for
        /// row keys and produces no content itself.
        /// </summary>
        public override void Init()
        {
            // Formaty obiektow RTF
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The five x keys repeat the same three specs in this order: 37X, 5X, 43X. Their
            // numbers total 85. Only the alignment, and for x04 the flag, changes from key to key.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centres all three definitions. x00 above sets all three to Left.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 mix alignments across their three definitions. x02 runs right, centre,
            // left. x03 runs right, centre, right.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false in all three definitions. It is also the
            // key that is passed to SeparatorBeforeFirstColumn below.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The p21 specs 9X, 12X, 37X, 4X and four times 16X total 126.
            Rtf("p21", "9X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "37X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21's eight definitions exactly. The two keys differ only in the
            // FormatRow padding and the borders set further down.
            Rtf("p22", "9X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "37X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses Arial8. Its last four specs are 12X and three times 15X, which differ from
            // the four 16X of p21 and p22. No FormatRow or border call in this method names p00.
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "37X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 begins with the same four specs as p21 but uses Arial9, aligned left. The four
            // definitions after them are numeric patterns aligned right.
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "37X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as .NET custom numeric sections (positive;negative;zero), the spaces in the
            // pattern print as literal group separators, and zero prints as a single space. In
            // this first numeric definition the positive section ends in .##, so 1234567.5 gives 1
            // 234 567.5 and 12 gives 12. Negatives always keep two decimals.
            Rtf("p01", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The remaining numeric definitions use .00 in the positive section as well, so
            // 1234567.5 gives 1 234 567.50.
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 matches p01 definition for definition, except that all three colours are Navy
            // instead of Black.
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "37X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // p03 is bold. Its first four specs are 9X, 9X, 32X and 4X, not 9X, 12X, 37X and 4X,
            // and the second and third of them have the flag set to false.
            Rtf("p03", "9X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "32X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last two numeric definitions of p03 switch back to plain Arial9. The first two
            // numeric ones stay Arial9Bold.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            // Ustawienia obiektow RTF
            Rozmiar(0, 0);
            // MarginesInit gets four integers after Rozmiar(0, 0). Their meaning is set by
            // ReportBase and is not shown here.
            MarginesInit(0, 5, 5, 2);
            Skala(1,84);
            // x04 is the only key passed to this call, and it is also the only x key registered
            // with the flag set to false in every definition.
            SeparatorBeforeFirstColumn("x04");
            // FormatRow takes five integers, then a font and a colour. x01 gets 4,0,5,4,2, while
            // x02 and x03 get 0,0,5,0,0. All three share Courier New 10 in DarkSlateGray.
            FormatRow("x01", 4,0,5,4,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 gets both a top border and a bottom border, and they differ only in the last
            // argument, 4 against 2.
            TopBorder("x01", 0,3,1,4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0,3,1,2, KnownColor.DarkSlateGray);
            FormatRow("x02", 0,0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0,0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets 1,0,5,0,2 and a bottom border like the one on x01. It gets no top border.
            FormatRow("x04", 1,0,5,0,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0,3,1,2, KnownColor.DarkSlateGray);
            // Every p key that reaches FormatRow is passed CourierNew12 here. This font argument
            // is separate from the Arial and Verdana fonts that were given to Rtf for their cells.
            FormatRow("p01", 0,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
            // p03 has the largest p padding values, 4,0,0,4,4, and the borders set below for it
            // end in 4 rather than 2.
            FormatRow("p03", 4,0,0,4,4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
            // The p01 top border has 0 as its second argument, while its bottom border has 8.
            TopBorder("p01", 0,0,0,2, KnownColor.Black);
            BottomBorder("p01", 0,8,0,2, KnownColor.Black);
            TopBorder("p02", 0,8,0,2, KnownColor.Black);
            BottomBorder("p02", 0,8,0,2, KnownColor.Black);
            // p03 sets identical top and bottom borders, 0,8,2,4.
            TopBorder("p03", 0,8,2,4, KnownColor.Black);
            BottomBorder("p03", 0,8,2,4, KnownColor.Black);
            // p21 and p22 mirror each other. p21 takes 8 on its top border and 0 on its bottom
            // border, and p22 takes the reverse.
            TopBorder("p21", 0,8,0,2, KnownColor.Black);
            BottomBorder("p21", 0,0,0,2, KnownColor.Black);
            TopBorder("p22", 0,0,0,2, KnownColor.Black);
            // The p22 bottom border is 0,8,2,2, the only p border with a third argument of 2
            // outside p03.
            BottomBorder("p22", 0,8,2,2, KnownColor.Black);
        }
    }
}
