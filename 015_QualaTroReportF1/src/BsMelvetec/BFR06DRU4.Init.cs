/*
 * Sets up the layout of the BFR06DRU4 report in one Init override. It first makes a run of Rtf
 * calls for each row key, and each call passes a format string, a font, an alignment, a flag and
 * three colours. It then calls Skala once and tunes those rows with FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn. Keys starting with x take five calls each in
 * CourierNew10 and dark slate gray, and the header section works on them. Keys starting with p or
 * P take eight calls each in Arial fonts and black, and the body section works on them. Every key
 * used in the second half is spelled, letter case included, exactly like a key defined in the
 * first half.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.BsMelvetec	//jmeno projektu/slozky
{
    public partial class BFR06DRU4 : ReportBase					//jmeno souboru
    {
        /// <summary>
        /// Init takes no input and has no branches, so every run makes the same calls with the same
        /// literal arguments, strictly top to bottom. Within one key, the Rtf calls are therefore
        /// made in the order listed.
        /// </summary>
        public override void Init()
        {
            // The five x00 calls share font, flag true and colours, and differ only in their
            // format strings 25X, 2X, 13X, 13X, 13X. The x01 to x04 keys repeat this string
            // sequence. Editing a position in one x key leaves the others as they are, so each x
            // key must be edited separately to keep them in step. x00 gets no FormatRow, border or
            // separator call below.
            Rtf("x00", "25X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "2X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "13X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "13X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "13X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x01 repeats x00 with every position centered instead of left-aligned. Below, it is
            // the only x key that gets a top border, and the only one whose FormatRow call passes
            // 4 as its first number.
            Rtf("x01", "25X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "2X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "13X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "13X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "13X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x02 mixes alignments by position: right, then center, then left for the last three.
            // x03 keeps the first two and right-aligns the last three.
            Rtf("x02", "25X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "2X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "13X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "13X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "13X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x03", "25X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "2X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "13X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "13X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "13X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x04 is the only x key whose flag is false at all five positions. It is also the key
            // named in SeparatorBeforeFirstColumn for the header.
            Rtf("x04", "25X", Fonts.CourierNew10, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "2X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "13X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "13X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "13X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // Body keys take eight calls each. In p00 every position is centered Arial9 black. The
            // flag is true everywhere except the last position, whose format string is a bare X.
            // This pattern (true, with only the final position false) holds for every p and P key
            // except p05. The fourth string uses the letter Y where its neighbours use X.
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "20Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // P00 passes exactly the same arguments as p00 in every position, so the two keys
            // differ only in the case of their first letter. Neither gets a FormatRow or border
            // call in this method.
            Rtf("P00", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "20X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "20Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p01 differs from p00 in two positions: 8X instead of 10X in the third, and 20Y
            // instead of 10X in the fifth. Its fifth string therefore uses Y like its fourth.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "20X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "20Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "20Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p02 matches p00 in every argument except the first position, which is left-aligned
            // rather than centered.
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "20X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "20Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // From p03 on, the third and fifth positions carry right-aligned numeric patterns
            // instead of X or Y strings, and the last position's first colour is Red instead of
            // Black. In p03 those two numeric positions use Arial8, while every other position
            // uses Arial9. The second string is 23Y here, and the seventh is 9Y rather than 9X.
            Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "23Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "######### ##0.00", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "20Y", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "######### ##0.00", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "9Y", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // P03 keeps every string, alignment and colour of p03 but uses Arial9 for the two
            // numeric positions as well. That font is the only difference between the two keys.
            Rtf("P03", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "23Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "######### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "20Y", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "######### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "9Y", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p04 puts 20Y in the second position and 24Y in the fourth, and goes back to 9X in
            // the seventh. Its numeric positions use Arial9, not the Arial8 of p03.
            Rtf("p04", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "20Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "######### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "24Y", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "######### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // P04 is p04 with 23Y instead of 24Y in the fourth position; every other argument
            // matches.
            Rtf("P04", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04", "20Y", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04", "######### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04", "23Y", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04", "######### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04", "13X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04", "9X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P04", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p05 is the only body key that uses Arial9Bold: in the second position and in both
            // numeric positions. Its numeric pattern has the same twelve integer-digit
            // placeholders as the pattern used from p03 to P04, but with more spaces between them.
            // Its flag is false in the fourth, sixth, seventh and eighth positions, not only the
            // last. It is the key named in SeparatorBeforeFirstColumn for the body.
            Rtf("p05", "4X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "20Y", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "## #### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "20Y", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "## #### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "13X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "9X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // Skala is called once, with 100 and 100, after every Rtf call and before any
            // FormatRow, border or separator call.
            Skala(100, 100);
            // header
            SeparatorBeforeFirstColumn("x04", false);

            // Every FormatRow call in the method passes Fonts.CourierNew12 and Black, including
            // the calls for body keys whose Rtf calls used Arial fonts. All header rows pass 5 as
            // their third number, where the body rows pass 0.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
            // x01's top border passes 0, 5, 1, 4 and its bottom border passes 0, 5, 1, 2, 0. x01
            // and x04 are the only header keys that get border calls.
            TopBorder("x01", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("x01", 0, 5, 1, 2, 0, KnownColor.Black);

            // x02 and x03 get FormatRow calls with identical arguments and no border calls at all.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // x04 differs from x01 in its first and fourth FormatRow numbers. It gets a bottom
            // border with the same arguments as x01's bottom border, but no top border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("x04", 0, 5, 1, 2, 0, KnownColor.Black);

            // body
            SeparatorBeforeFirstColumn("p05", false);

            // In the body only the first FormatRow number changes between keys: 2 for p01; 1 for
            // p02, p03, p04 and P04; 0 for P03; 4 for p05. The other four numbers stay 0, 0, 2, 2.
            // p00 and P00 are defined above but get no FormatRow call.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // P03 is the only body key with 0 as its first FormatRow number, while its lowercase
            // twin p03 has 1.
            FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p05 has the largest first number in the body, 4, the same value x01 has in the
            // header.
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Body border calls come in top and bottom pairs, in the same key order as the
            // FormatRow calls above. p01 and p02 pass 0, 7 as the first two numbers on both edges,
            // and 1, 2 (plus a trailing 0 on the bottom) after them.
            TopBorder("p01", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);

            TopBorder("p02", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 7, 1, 2, 0, KnownColor.Black);

            TopBorder("p03", 0, 7, 1, 2, KnownColor.Black);
            // p03's bottom edge passes 3, 5 while its top passes 0, 7. p04 below uses the same 3,
            // 5 for its bottom edge but 3, 7 for its top.
            BottomBorder("p03", 3, 5, 1, 2, 0, KnownColor.Black);

            // P03 passes 0, 7 on both edges, where p03 uses different pairs for top and bottom.
            TopBorder("P03", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("P03", 0, 7, 1, 2, 0, KnownColor.Black);

            TopBorder("p04", 3, 7, 1, 2, KnownColor.Black);
            BottomBorder("p04", 3, 5, 1, 2, 0, KnownColor.Black);

            // P04 passes 0, 0 on both edges. It is the only body key whose first two numbers are
            // equal.
            TopBorder("P04", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("P04", 0, 0, 1, 2, 0, KnownColor.Black);

            TopBorder("p05", 0, 7, 1, 2, KnownColor.Black);
            // p05's bottom edge passes 1, 5, a pair no other key uses, against 0, 7 for its top.
            BottomBorder("p05", 1, 5, 1, 2, 0, KnownColor.Black);
        }
    }
}
