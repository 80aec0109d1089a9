/*
 * Sets up the whole layout of the MGKPRKMG report when Init is called, using only calls to methods
 * inherited from ReportBase. It first gives each row key an ordered list of columns. Each column
 * has a width or pattern string, a font, an alignment, a boolean and three KnownColor values. It
 * then calls Rozmiar and Skala once. Last, it adds row settings through FormatRow, TopBorder and
 * BottomBorder, using the same key strings. The override keeps no state of its own, so the shared
 * key text is the only link between a row's columns and its formatting.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGKPRKMG : ReportBase
    {
        /// <summary>
        /// Renaming a key such as p03 means changing every call that uses it. A call whose key
        /// matches no earlier Rtf call would have no columns to go with it here.
        /// </summary>
        public override void Init()
        {
            // The five x keys each get three columns with widths 37, 5 and 43, a total of 85. All
            // of them use Tahoma10 and the colours DarkSlateGray, DarkSlateGray, White. Between
            // keys only the alignment and the boolean change. x00 centers all three columns.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            // x01 left-aligns all three columns.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            // x02 and x03 both right-align the first column and left-align the middle one. They
            // differ only in the last column, which is centered for x02 and right-aligned for x03.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose boolean is false in every column. It is also the only
            // key passed to SeparatorBeforeFirstColumn below.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            // p21
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // With the call above, p21 gets eight left-aligned Arial8 columns with widths 3, 12,
            // 31, 3, 9, 13, 13 and 13, a total of 97. Every column has the boolean set to true.
            // p22 below repeats these eight calls exactly, so the two keys differ only in their
            // FormatRow and border arguments.
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p22
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 moves one unit of width from the last column to the first, giving 4 and 12
            // instead of 3 and 13. Its total stays 97, the same as p21 and p22. No FormatRow or
            // border call in this method names p00 or x00.
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "31X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            // p01
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 keeps the 3, 12, 31, 3 strings for its first four columns and centers them. The
            // third one reads 31Y instead of 31X, which only p01 and p31 do. The last four columns
            // take numeric patterns and are right-aligned.
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "31Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifth column's pattern ends in 0.## while the last three end in 0.00. This split
            // repeats in every key from p01 to p13.
            Rtf("p01", "#### ### ##0.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p31
            Rtf("p31", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p31 matches p01 column for column, except that its second column passes false
            // instead of true. p31 gets a FormatRow call below but no border calls.
            Rtf("p31", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "31Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "#### ### ##0.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // p02 is drawn in Navy in all eight columns. From p02 through p13, columns two to four
            // pass false and all the others pass true.
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "31X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "#### ### ##0.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            // p03
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 uses Arial8Bold for its first six columns and switches back to Arial8 for the
            // last two. It is the only key that mixes two fonts.
            Rtf("p03", "12X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "31X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.##", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.00", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p11 is the only key drawn in Red. Apart from the colour, its columns match p12 and
            // p13.
            Rtf("p11", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p11", "31X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p11", "#### ### ##0.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p12
            Rtf("p12", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p12 and p13 have identical columns, identical FormatRow arguments and identical
            // border calls. Any change meant for only one of them has to break that symmetry on
            // purpose.
            Rtf("p12", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "31X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "#### ### ##0.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p13
            Rtf("p13", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "12X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "31X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "#### ### ##0.##", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Rozmiar and Skala are the only calls here that take no row key. They sit between the
            // column definitions and the row settings.
            Rozmiar(0, 0);
            Skala(100, 100);

            SeparatorBeforeFirstColumn("x04", false);
            // The second integer of FormatRow is 0 for every key. The third is 5 for every x key
            // and 0 for every p key. The font passed here is CourierNew10 for x keys and
            // CourierNew12 for p keys, apart from the fonts set per column above.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The first integer of every border call is 0. The second is either 0 or the key's
            // column count: 3 for x keys and 8 for p keys.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 ends in 2 like x01. x02 and x03 pass zeros apart from the shared 5.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // p11, p12, p13, p01, p02, p21 and p22 pass 2 as both the fourth and fifth integers.
            // p31 passes 1 and 1, and p03 passes 4 and 4.
            FormatRow("p11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            
            FormatRow("p12", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p13", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p31", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // p03's 4 matches the fourth integer of both its border calls. The only other border
            // call with 4 there is x01's TopBorder.
            FormatRow("p03", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // The third border integer rises by one across the three keys: 0 for p01, 1 for p02
            // and 2 for p03. p01 is the only one of the three whose TopBorder passes 0 instead of
            // 8 as its second integer.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 8, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 8, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 8, 1, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 8, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 8, 2, 4, 0, KnownColor.Black);

            // p21 and p22 mirror each other. p21 passes 8 on top and 0 at the bottom, and p22 does
            // the reverse. Only p22's bottom call has a third integer of 2.
            TopBorder("p21", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 8, 2, 2, 0, KnownColor.Black);

            // p11 copies p01's border arguments exactly: 0 on top and 8 at the bottom. p12 and p13
            // pass 8 on both.
            TopBorder("p11", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p11", 0, 8, 0, 2, 0, KnownColor.Black);
            TopBorder("p12", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p12", 0, 8, 0, 2, 0, KnownColor.Black);
            // Every BottomBorder call in this method passes 0 as its fifth integer, so that
            // argument never varies between keys.
            TopBorder("p13", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p13", 0, 8, 0, 2, 0, KnownColor.Black);
        }
    }
}
