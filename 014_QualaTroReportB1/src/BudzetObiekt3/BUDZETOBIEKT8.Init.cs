/*
 * Sets up the layout of a report by registering cell definitions for named row keys through
 * ReportBase helpers, then applying page settings, row formats and borders to some of those keys.
 * Init first makes every Rtf call, grouped by key: x00 to x04 get three calls each, and p00, p21,
 * p22 and p01 to p04 get eight calls each. It then calls Rozmiar, Orientacja and Skala, and
 * finally FormatRow, TopBorder and BottomBorder, each naming a key already given cells above.
 */
namespace QualaTro.Report.B1.BudzetObiekt3
{
    using QualaTro.Algor;
    using System.Drawing;

    /// <summary>
    /// Summary description for BUDZETOBIEKT8.
    /// </summary>
    public partial class BUDZETOBIEKT8 : ReportBase
    {
        /// <summary>
        /// Overrides ReportBase.Init and holds no state of its own; every call passes literal
        /// values, so changing the layout means editing these arguments directly.
        /// </summary>
        public override void Init()
        {
        // The x keys use CourierNew10, with DarkSlateGray for the first two colors and White for
        // the last. x00 takes three calls in Rowne alignment, with 37X, 5X and 43X as format text.
        Rtf("x00","37X", Fonts.CourierNew10, Alignment.Rowne, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00","5X", Fonts.CourierNew10, Alignment.Rowne, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00","43X", Fonts.CourierNew10, Alignment.Rowne, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // x01 repeats the 37X and 5X text of x00, but it uses Prawy alignment throughout and 42X
        // where x00 has 43X.
        Rtf("x01","37X", Fonts.CourierNew10, Alignment.Prawy, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01","5X", Fonts.CourierNew10, Alignment.Prawy, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01","42X", Fonts.CourierNew10, Alignment.Prawy, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // x02 and x03 both end with 41Z instead of an X string and differ only in alignment: x02
        // has Wysrodkowany, Prawy, Rowne, while x03 has Wysrodkowany, Prawy, Wysrodkowany.
        Rtf("x02","37X", Fonts.CourierNew10, Alignment.Wysrodkowany, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02","5X", Fonts.CourierNew10, Alignment.Prawy, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02","41Z", Fonts.CourierNew10, Alignment.Rowne, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03","37X", Fonts.CourierNew10, Alignment.Wysrodkowany, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03","5X", Fonts.CourierNew10, Alignment.Prawy, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03","41Z", Fonts.CourierNew10, Alignment.Wysrodkowany, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // x04 is the only x key whose fifth argument is false, and it is the key later given
        // SeparatorBeforeFirstColumn and a bottom border.
        Rtf("x04","37X", Fonts.CourierNew10, Alignment.Wysrodkowany, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04","5X", Fonts.CourierNew10, Alignment.Rowne, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04","41Z", Fonts.CourierNew10, Alignment.Rowne, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        // p00 takes one 13X call followed by seven identical 14X calls, all Arial10, Rowne, true
        // and Black on White. The repeats are separate calls, so removing one leaves p00 with
        // seven calls instead of eight, out of step with the other p keys.
        Rtf("p00","13X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00","14X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00","14X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00","14X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00","14X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00","14X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00","14X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p00","14X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p21 and p22 copy the p00 format text exactly but switch to Prawy alignment; they are the
        // two keys later given borders with 2 as the third argument.
        Rtf("p21","13X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","13X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22","14X", Fonts.Arial10, Alignment.Prawy, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p01 starts the numeric keys: one 13X call, then seven calls with the pattern ####  ###
        // ##0.00 in Arial10Bold and Wysrodkowany. Only the last of the eight passes true; the 13X
        // call and the next six pass false.
        Rtf("p01","13X", Fonts.Arial10Bold, Alignment.Rowne, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01","####  ###  ##0.00", Fonts.Arial10Bold, Alignment.Wysrodkowany, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01","####  ###  ##0.00", Fonts.Arial10Bold, Alignment.Wysrodkowany, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01","####  ###  ##0.00", Fonts.Arial10Bold, Alignment.Wysrodkowany, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01","####  ###  ##0.00", Fonts.Arial10Bold, Alignment.Wysrodkowany, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01","####  ###  ##0.00", Fonts.Arial10Bold, Alignment.Wysrodkowany, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01","####  ###  ##0.00", Fonts.Arial10Bold, Alignment.Wysrodkowany, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01","####  ###  ##0.00", Fonts.Arial10Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p02 keeps Arial10 for its 13X call but drops to Arial9 for the seven numeric ones, and
        // unlike p01 it passes true on all eight.
        Rtf("p02","13X", Fonts.Arial10, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02","####  ###  ##0.00", Fonts.Arial9, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02","####  ###  ##0.00", Fonts.Arial9, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02","####  ###  ##0.00", Fonts.Arial9, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02","####  ###  ##0.00", Fonts.Arial9, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02","####  ###  ##0.00", Fonts.Arial9, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02","####  ###  ##0.00", Fonts.Arial9, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02","####  ###  ##0.00", Fonts.Arial9, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // p03 and p04 match in every Rtf argument: an 11X first call, which differs from the 13X
        // used by p00 to p02, followed by seven numeric calls, all eight in Arial9Bold with true.
        Rtf("p03","11X", Fonts.Arial9Bold, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","11X", Fonts.Arial9Bold, Alignment.Rowne, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04","####  ###  ##0.00", Fonts.Arial9Bold, Alignment.Wysrodkowany, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        // These page-level calls come after every Rtf call and take no key; Rozmiar gets zeros and
        // Skala gets 100 for both arguments.
        Rozmiar(0, 0);
        Orientacja(true);
        Skala(100, 100);
        // Only x04 is passed to SeparatorBeforeFirstColumn, with false as its flag.
        SeparatorBeforeFirstColumn("x04", false);
        // FormatRow takes five integers, a font and a color per key. Each x key except x00 gets
        // CourierNew10 and DarkSlateGray here, matching the font and first color of its Rtf calls.
        // x01 (4, 0, 5, 4, 2) differs from x02 and x03 (0, 0, 5, 0, 0) in the first, fourth and
        // fifth integers, and x04 differs from them in the first and fifth.
        FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        // Borders on x keys span 0 to 3, the same count as the three Rtf calls made for each x
        // key. Only x01 gets a top border, and x01 and x04 share the same bottom border arguments.
        TopBorder("x01",0, 3 , 1, 4, KnownColor.DarkSlateGray);
        BottomBorder("x01",0, 3 , 1, 2, 0, KnownColor.DarkSlateGray);
        FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
        BottomBorder("x04",0, 3 , 1, 2, 0, KnownColor.DarkSlateGray);
        // p keys are formatted with CourierNew12 and Black even though their Rtf calls used Arial
        // fonts, and p00 gets no FormatRow here. The first integer is 2 for p21, 1 for p22 and
        // p04, and 0 for p01 to p03.
        FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
        // Each p border spans 0 to 8, matching the eight Rtf calls per p key. p21 and p22 pass 2
        // as the third argument of both their top and bottom borders.
        TopBorder("p21",0, 8 , 2, 2, KnownColor.Black);
        BottomBorder("p21",0, 8 , 2, 2, 0, KnownColor.Black);
        TopBorder("p22",0, 8 , 2, 2, KnownColor.Black);
        BottomBorder("p22",0, 8 , 2, 2, 0, KnownColor.Black);
        // p01 to p04 share identical border arguments, 0 as the third value on top and 1 on the
        // bottom, so a change meant for all of them must be repeated in each of the four pairs.
        TopBorder("p01",0, 8 , 0, 2, KnownColor.Black);
        BottomBorder("p01",0, 8 , 1, 2, 0, KnownColor.Black);
        TopBorder("p02",0, 8 , 0, 2, KnownColor.Black);
        BottomBorder("p02",0, 8 , 1, 2, 0, KnownColor.Black);
        TopBorder("p03",0, 8 , 0, 2, KnownColor.Black);
        BottomBorder("p03",0, 8 , 1, 2, 0, KnownColor.Black);
        TopBorder("p04",0, 8 , 0, 2, KnownColor.Black);
        BottomBorder("p04",0, 8 , 1, 2, 0, KnownColor.Black);
        }
    }
}
