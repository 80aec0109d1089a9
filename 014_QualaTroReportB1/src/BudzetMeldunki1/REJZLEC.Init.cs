/*
 * Sets up the full REJZLEC report layout in one Init override on ReportBase, using only literal
 * arguments and no branches. A long run of Rtf calls registers entries under short keys; each
 * entry carries a format token, a font, an alignment, a flag and three colours. After that, a few
 * page-level calls run, then FormatRow, TopBorder and BottomBorder calls refer back to most of
 * those keys. Lowercase and uppercase keys come in pairs whose entries match except at the points
 * noted below.
 */
namespace QualaTro.Report.B1.BudzetMeldunki1
{
    using System.Drawing;
    using QualaTro.Algor;

    public partial class REJZLEC : ReportBase
    {

        /// <summary>
        /// Reads no data and keeps no state of its own, so every run produces the same layout. The
        /// Rtf block comes first, and every key later passed to FormatRow, TopBorder or
        /// BottomBorder is one registered in it.
        /// </summary>
        public override void Init()
        {
            // "х" - linie kreskowane
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The three x00 tokens 37X, 5X and 43X add up to 85. The same three tokens repeat for
            // x01 to x04, which differ only in alignment and, for x04, in the flag.
            Rtf("x00",  "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 keeps the x00 tokens and colours but centres every entry.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01",  "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 and x03 both right-align the 37X entry and centre the 5X entry. They differ only
            // in the 43X entry, which is left-aligned in x02 and right-aligned in x03.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02",  "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03",  "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose fifth argument is false. Its alignments run right, left,
            // left.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04",  "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            // p2 - tło pod podsumowaniami
            Rtf("p21",  "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The thirteen p21 tokens sum to 144 (3+12+9+14+18+9+9+13+12+7+8+21+9). Every entry is
            // centred and uses Arial8 with Black, Black, White.
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            // p2 - j/w
            Rtf("p22",  "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 uses the same font, centred alignment and colours as p21. At the format stage
            // the two get identical border calls and differ only in the first FormatRow number.
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p0 -  Nagłowki stron
            Rtf("p00",  "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p00 right-aligns its 3X and 18X entries and centres the rest. Its tokens sum to 139
            // (3+12+9+14+18+9+9+11+11+7+6+21+9), with 11X and 11X in the eighth and ninth places
            // where p21 has 13X and 12X.
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            
            // P0 -  Nagłowki stron - grupy
            Rtf("P00",  "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // P00 matches p00 in every argument but the key. Neither p00 nor P00 is named again by
            // FormatRow, TopBorder or BottomBorder below.
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00",  "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00",  "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            
            // p0 -  Nagłowki stron - grupy - tab-y pustych cellek 
            Rtf("p01",  "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p01, the third, sixth and seventh entries use the "Add.MM.yyyy" pattern, and the
            // eighth and ninth use "### ### ##0.00". These are exactly the places where p00 has
            // its 9X and 11X tokens; the other entries keep width tokens.
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Apart from the first 3X entry, the two "### ### ##0.00" entries are the only
            // right-aligned ones in p01.
            Rtf("p01", "### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This 21Y entry is the only Rtf argument in which p01 differs from P01.
            Rtf("p01", "21Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P0 -  Nagłowki stron - grupy - tab-y pustych cellek 
            Rtf("P01",  "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 is p01 with 21X in the twelfth place. The pair also differ later, in the first
            // FormatRow number and in the TopBorder third argument.
            Rtf("P01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01",  "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01",  "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "21X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P0 -  Nagłowki stron - grupy - tab-y pustych cellek - 2
            Rtf("p02",  "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 matches P01 in every Rtf argument, including 21X. It is told apart from that
            // pair only by its FormatRow and border numbers.
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "21X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // u0 -  Nagłowki tabeli główej - tab-y linii przerywanych - 1
            Rtf("u00",  "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The u rows have five entries, 3X, 12X, 63X, 11X and 58X, summing to 147. The p rows
            // have thirteen entries each.
            Rtf("u00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("u00", "63X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("u00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("u00", "58X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            
            // U0 -  Nagłowki tabeli główej - tab-y linii przerywanych - 2
            Rtf("U00",  "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // U00 copies u00 in every argument but the key. As with p00 and P00, neither u00 nor
            // U00 gets FormatRow or border calls below.
            Rtf("U00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("U00", "63X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("U00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("U00", "58X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // u01 - Strony pierwsze  listy głównej -tab-y pustych cellek - 1
            Rtf("u01",  "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // u01 mixes the fifth argument: it is false for the 3X, 63Y and 11X entries and true
            // for 12X and 58X.
            Rtf("u01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 63Y token here, against 63X in U01, is the only Rtf difference between u01 and
            // U01. This is the same Y-versus-X split seen between p01 and P01.
            Rtf("u01", "63Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u01", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u01", "58X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            // U01 - Strony pierwsze  listy głównej -tab-y pustych cellek - 1
            Rtf("U01",  "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("U01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("U01", "63X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("U01", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("U01", "58X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // u02  Strony drugei dalej  listy głównej -tab-y pustych cellek - 2
            Rtf("u02",  "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // u02 differs from u01 by passing true for the 63Y and 11X entries, so only its 3X
            // entry keeps false.
            Rtf("u02", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u02", "63Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u02", "58X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // U02 - Strony drugei dalej  listy głównej -tab-y pustych cellek - 2
            Rtf("U02",  "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // U02 stands to u02 as U01 does to u01: 63X instead of 63Y, with every other argument
            // equal.
            Rtf("U02", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("U02", "63X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("U02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("U02", "58X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // These page-level calls take literal arguments and sit between the last Rtf entry and
            // the first FormatRow. SeparatorBeforeFirstColumn names x04, the same key whose Rtf
            // entries pass false as the fifth argument.
            Rozmiar(0, 0);
            Orientacja(true);
            SeparatorBeforeFirstColumn("x04", false);

            // x01 is the only x key given both a top and a bottom border; x02 and x03 get
            // FormatRow alone, and x04 gets only a bottom border. The third border argument, 3
            // here, equals the number of Rtf entries under x01.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 pass zero in every numeric slot except the third. That third slot is 5
            // for all four x rows.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // The p and u rows all pass CourierNew12 to FormatRow, although their Rtf entries use
            // Arial8. The first number is 1 for p01, u01 and u02 and 0 for their uppercase
            // partners P01, U01 and U02.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 has the largest FormatRow numbers of the p rows: 4 first, then 3 and 5 in the
            // last two slots, where the others have 2 and 2.
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);

            // p21 and p22 match in every FormatRow argument except the first, which is 2 for p21
            // and 1 for p22.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // For the thirteen-entry p rows, the third border argument is 13, matching their Rtf
            // count. TopBorder for P01 passes 0 there instead, as do all four u-row TopBorder
            // calls.
            TopBorder("p01", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 13, 1, 2, 0, KnownColor.Black);

            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 13, 1, 2, 0, KnownColor.Black);

            // In both border calls, p02 uses 4 where p01 has 2, and in the slot just before that
            // it uses one more than p01: 1 against 0 on top, 2 against 1 on the bottom.
            TopBorder("p02", 0, 13, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 13, 2, 4, 0, KnownColor.Black);

            // p21 and p22 get identical top and bottom border calls, with every middle value set
            // to 2.
            TopBorder("p21", 0, 13, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 13, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 13, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 13, 2, 2, 0, KnownColor.Black);

            FormatRow("u01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("U01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("u02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("U02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Each u row pairs a TopBorder with 0 in the third slot and a BottomBorder with 5
            // there, matching the five u-row entries. All four pairs are identical apart from the
            // key.
            TopBorder("u01", 0,  0, 0, 2, KnownColor.Black);
            BottomBorder("u01", 0,  5, 1, 2, 0, KnownColor.Black);

            TopBorder("U01", 0,  0, 0, 2, KnownColor.Black);
            BottomBorder("U01", 0,  5, 1, 2, 0, KnownColor.Black);

            TopBorder("u02", 0,  0, 0, 2, KnownColor.Black);
            BottomBorder("u02", 0,  5, 1, 2, 0, KnownColor.Black);

            TopBorder("U02", 0,  0, 0, 2, KnownColor.Black);
            BottomBorder("U02", 0,  5, 1, 2, 0, KnownColor.Black);
        }
    }
}
