/*
 * Defines the print layout of the per-dział limit listing. Each Rtf call adds one column to a
 * named row style, and Init then sets spacing and borders for those same keys. Rows x00–x04 have
 * three columns in DarkSlateGray and rows p00–p02 have four in black. The keys p21, p22, p01 and
 * p02 are the ones the report methods pass to DruP, so the four values of each DruP call fill
 * those four columns in order.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT2
    {
        /// <summary>
        /// DruP refers to these layouts only by the key string, so renaming a key here means
        /// renaming it wherever DruP prints with it.
        /// </summary>
        public override void Init()
        {
            // Calls that share a key define that row's columns left to right: x00 has three, all
            // right-aligned, and x01 below repeats the same formats centered.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 and x03 use "39Z" in place of "43X" for the third column and differ only in its
            // alignment: right for x02, left for x03.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "39Z", Fonts.CourierNew10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "39Z", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only group passing false for the flag that is true everywhere else.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Rigth, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "39Z", Fonts.CourierNew10, Alignment.Rigth, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("p00", "6X", Fonts.Arial9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "53X", Fonts.Arial9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p21 receives the column titles Dział, Nazwa, Mc and Wartość in A91.
            Rtf("p21", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "53X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 is printed with four empty strings right after p21 in A91.
            Rtf("p22", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "53X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 prints one query row per A01 call; its fourth column takes a numeric mask
            // instead of a width code, so the limit t1[3] prints as a number with two decimals.
            Rtf("p01", "6X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "53X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######  ###  ##0.00", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 keeps p01's layout because it prints sums of that same column: each dział
            // subtotal from A02 and the overall total from A00.
            Rtf("p02", "6X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "53X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######  ###  ##0.00", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rozmiar(0, 0);
            Skala(100, 100);

            SeparatorBeforeFirstColumn("x04", false);

            // x01 is the only x row with both a top and a bottom border.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // From the FormatRow call on this line onward the p rows are set up, each with
            // CourierNew12 and black.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray); FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 4, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 4, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 4, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 4, 2, 2, 0, KnownColor.Black);
            // In p01's borders the third argument differs between top and bottom (0 and 1); in the
            // other p rows both calls match.
            TopBorder("p01", 0, 4, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 4, 1, 2, 0, KnownColor.Black);
            // p02's borders end in 3 and 4, the same last pair as its FormatRow.
            TopBorder("p02", 0, 4, 3, 4, KnownColor.Black);
            BottomBorder("p02", 0, 4, 3, 4, 0, KnownColor.Black);

        }

    }
}
