/*
 * Sets up the BMR06DRU1 report layout by overriding Init with a fixed series of inherited calls
 * that take no input and have no branching. It first makes seven Rtf calls for each of six string
 * keys, each time with the same sequence of seven second arguments and the CourierNew8 font.
 * Across keys it varies only the alignment, the colors and, for one key, two letters in the second
 * argument. It then calls Rozmiar and Skala once each. Finally it applies FormatRow, TopBorder and
 * BottomBorder to four of those keys. Every value is a literal, so any layout change means editing
 * these calls directly.
 */
using QualaTro.Algor;
using Microsoft.Win32;


namespace QualaTro.Report.M1.ZenriVia
{
    public partial class BMR06DRU1 : ReportBase
    {
        /// <summary>
        /// Takes no parameters and returns nothing; all its work is done through calls to members
        /// of ReportBase.
        /// </summary>
        public override void Init()
        {
            // Each key gets seven calls whose second arguments run "4X", "20X", "43X", "7X",
            // "15X", "10X", "10X" in that order, so position n of one key lines up with position n
            // of every other key. Keeping that order, and the count of seven, keeps the keys
            // aligned with one another. "p00" is the only key that passes Red rather than Black
            // for the first two color arguments.
            Rtf("p00", "4X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "20X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "43X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "7X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Every "p01" entry is right-aligned, with Black, Black and White as its colors.
            Rtf("p01", "4X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "20X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "43X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "7X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "15X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "10X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "10X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "p02" repeats the "p01" settings exactly, entry for entry.
            Rtf("p02", "4X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "20X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "43X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "7X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "15X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "10X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "10X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "p03" mixes alignments by position: l, l, r, c, r, c, c.
            Rtf("p03", "4X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "20X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "43X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "7X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "15X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "10X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "10X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "P00" differs from "p00" only in the case of its letter. It uses the same alignments
            // as "p00" (c, then l for the other six) but passes Black in place of Red.
            Rtf("P00", "4X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "20X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "43X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "7X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "15X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "10X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P00", "10X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "P03" differs from "p03" in the case of its letter and in two entries: positions two
            // and five pass "20Y" and "15Y" instead of "20X" and "15X". Position five is also
            // left-aligned here, where "p03" uses r.
            Rtf("P03", "4X", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "20Y", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "43X", Fonts.CourierNew8, Alignment.r, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "7X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "15Y", Fonts.CourierNew8, Alignment.l, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "10X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "10X", Fonts.CourierNew8, Alignment.c, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Called once, after all Rtf calls and before any row formatting, with the literals 0,
            // 0.
            Rozmiar(0, 0);
            // Called once with the literals 1 and 100.
            Skala(1, 100);
            // FormatRow, TopBorder and BottomBorder are applied only to "p01", "p02", "p03" and
            // "P03"; "p00" and "P00" get none of them. The second FormatRow argument is 2 here, 1
            // for "p02" and "p03", and 0 for "P03". All four FormatRow calls pass CourierNew10 and
            // Black, unlike the CourierNew8 used in every Rtf call.
            FormatRow("p01", 2, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            // The four TopBorder calls pass 0, 7, 0, 8 and Black, except the call for "p02".
            TopBorder("p01", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            // All four BottomBorder calls use the same literals: 0, 7, 1, 8, 0 and Black.
            BottomBorder("p01", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            // Passes 5 as its second argument where the other three TopBorder calls pass 7.
            TopBorder("p02", 0, 5, 0, 8, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
            // Same FormatRow values as "p02".
            FormatRow("p03", 1, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
            // The only FormatRow call whose second argument is 0.
            FormatRow("P03", 0, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            TopBorder("P03", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            BottomBorder("P03", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
        } // Init()
    }
}
