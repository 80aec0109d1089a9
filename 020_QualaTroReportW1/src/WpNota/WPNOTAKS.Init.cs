/*
 * Sets up the WPNOTAKS report's layout entirely through inherited ReportBase methods; nothing is
 * read or returned. It first registers entries under string keys with Rtf, giving each a format
 * string, font, alignment, a flag and three colours. It then sets page-wide values with Rozmiar,
 * MarginesInit and Skala. Finally it applies row-level settings and borders with calls that refer
 * back to keys already given entries above. Keys fall into two families: three-entry x00–x04,
 * drawn in DarkSlateGray, and twelve-entry p00–p03, p21 and p22, drawn in Black.
 */
using QualaTro.Algor;
using System.Drawing;
using System.Linq.Expressions;

namespace QualaTro.Report.W1.WpNota
{
    public partial class WPNOTAKS : ReportBase
    {
        /// <summary>
        /// Every Rtf call comes before the page-level and row-level calls, so each key named later
        /// already has its entries. The only state touched is whatever the base class keeps.
        /// </summary>
        public override void Init()
        {
            // Each x key gets three entries with the same format strings, in the order 37X, 5X,
            // 43X. They differ only in alignment and flag. x00 centres all three.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            // x01 left-aligns all three entries.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            // x02 and x03 share Right and Left for the first two entries. They differ only in the
            // third, which is Centre here and Right in x03.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Centre,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            // x04 is the only x key whose Rtf flag is false for every entry. It is also the key
            // passed to SeparatorBeforeFirstColumn below.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Centre,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Centre,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            // Every p key lists twelve entries in the same sequence. A given position lines up
            // across p00–p03, p21 and p22 even where the format string differs. p21 left-aligns
            // everything in Arial10 with the flag set.
            Rtf("p21", "3X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "#####", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "####", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "20X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The two identical "15X" calls are both needed. Dropping one would leave p21 with
            // eleven entries and break the position-by-position match with the other p keys.
            Rtf("p21", "15X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "#", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p22 repeats p21 entry for entry, except that its last two entries ("#" and "1X") are
            // centred instead of left-aligned.
            Rtf("p22", "3X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "#####", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "####", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "20X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial10, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "#", Fonts.Arial10, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial10, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p00 switches to Arial8, and to Arial7 for the "20X" entry. Its two numeric-pattern
            // entries take the slots where p21 and p22 use "15X".
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "#####", Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "####", Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial7, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The same numeric pattern fills positions nine and ten in p00, p01, p02 and p03,
            // always right-aligned. In p03 these two keep the flag set while most neighbours clear
            // it.
            Rtf("p00", "####### ### ##0.00", Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "####### ### ##0.00", Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "#", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p01–p03 use Arial7 for the first entry and Arial9 for most others. Position five
            // becomes "Add.MM.yyyy" where p00, p21 and p22 use "9X".
            Rtf("p01", "3X", Fonts.Arial7, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "#####", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "####", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // Position six is the slot that varies most: "20X" in p00, p21, p22 and p03, "22Z"
            // here, and "33Z" in p02. It is always set in Arial8 in p01–p03.
            Rtf("p01", "22Z", Fonts.Arial8, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial9, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "#", Fonts.Arial9, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial9, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p02 matches p01 except for "33Z" at position six and a cleared flag on positions six
            // and seven.
            Rtf("p02", "3X", Fonts.Arial7, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "#####", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "####", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "33Z", Fonts.Arial8, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial9, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "#", Fonts.Arial9, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial9, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // p03 clears the flag on every entry except the two numeric-pattern entries and the
            // final "1X".
            Rtf("p03", "3X", Fonts.Arial7, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "#####", Fonts.Arial9, Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "####", Fonts.Arial9, Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial9, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "20X", Fonts.Arial8, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial9, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial9, Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "#", Fonts.Arial9, Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial9, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // From here on the calls are page-wide or per key rather than per entry.
            Rozmiar(0, 0);
            // MarginesInit receives four values: 0, 5, 5 and 2.
            MarginesInit(0, 5, 5, 2);
            // Skala is given 1 and 100.
            Skala(1, 100);
            // Applied only to x04, the last x key registered above.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow is called for x01–x04 but not x00. Each x call uses CourierNew10 and
            // DarkSlateGray with 5 as its third value. By contrast, the x entries themselves were
            // registered with Tahoma10.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // For x keys the third argument of both border calls is 3, matching the three entries
            // each x key has. Only x01 receives a top border.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 share identical settings and receive no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets a bottom border with the same values as x01 but no top border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p keys use CourierNew12 and Black with 0 as the third FormatRow value. p00 receives
            // no FormatRow or border call.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 and p03 share identical FormatRow values. p21 and p22 differ from each other
            // only in the first value, 2 versus 1.
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01's top border is the only p border call with 0 in the second and third places.
            // Every other p border passes 12, matching the twelve entries per p key.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            // The fourth border value rises from 2 on p01's bottom border to 4 for p02 and p03.
            BottomBorder("p01", 0, 12, 1, 2, 0, KnownColor.Black);
            // Compared with its bottom border, p02's top border passes 1 instead of 2 in the third
            // place.
            TopBorder("p02", 0, 12, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 12, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 12, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 12, 2, 4, 0, KnownColor.Black);
            // p21 and p22 receive identical top and bottom borders, with 2 in both the third and
            // fourth places.
            TopBorder("p21", 0, 12, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 12, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 12, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 12, 2, 2, 0, KnownColor.Black);
        }//Init
    }//WPNOTAKS
}//Ns
