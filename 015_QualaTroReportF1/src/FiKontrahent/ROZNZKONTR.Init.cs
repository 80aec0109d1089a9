/*
 * Sets up the layout of the ROZNZKONTR report in one fixed sequence of calls. It first registers,
 * for each row key, a run of Rtf entries, each with a font, an alignment, a bool flag and three
 * colours. It then sets sizing and scaling, and finally row formatting and borders for most of
 * those keys. Keys starting with x use Tahoma10 with DarkSlateGray and White; keys starting with p
 * use Verdana8 (bold for p03) with Black and White. Every x key gets three Rtf entries and every p
 * key gets seven. The later calls name rows by the same strings, so each key must be spelled
 * identically throughout.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.FiKontrahent
{
    public partial class ROZNZKONTR : ReportBase
    {
        /// <summary>
        /// Every argument here is a literal, so the setup does not depend on any input or on state
        /// read in this method.
        /// </summary>
        public override void Init()
        {
            // The three x00 calls set the mask order 37X, 5X, 43X that x01 to x04 repeat; between
            // x keys only the alignment and the bool flag change, while fonts and colours stay the
            // same.
            this.Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 aligns all three entries right, where x00 centres them.
            this.Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 add VerticalCenter on the 37X entry. x02 centres its 43X entry, while
            // x03 right-aligns it with VerticalCenter.
            this.Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false as the flag. It is also the key given the
            // separator setting and a bottom border of its own further down.
            this.Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right | Alignment.VerticalCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 uses its own text masks (12X, 6X, 37Y). Its numeric masks have fewer leading #
            // characters than those of the other p keys: for example ## ### ##0.00 here against
            // #### ### ##0.00 as p01's fourth entry.
            this.Rtf("p00", "12X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "37Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last four entries of each p key use digit masks with two decimal places. Within
            // a key, no later entry is wider than the fourth, and the seventh is the narrowest.
            this.Rtf("p00", "## ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "## ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "## ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "# ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p02 pass the same arguments except for their third mask, 38Z here and 42Y in
            // p02.
            this.Rtf("p01", "17Z", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "38Z", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "### ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "### ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "## ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "17Z", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "42Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "### ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "### ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "## ### ##0.00", Fonts.Verdana8, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 repeats p02's masks apart from the first (13X), but in Verdana8Bold. It
            // right-aligns its third entry with VerticalCenter where p01 and p02 centre it.
            this.Rtf("p03", "13X", Fonts.Verdana8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.Verdana8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "42Y", Fonts.Verdana8Bold, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "#### ### ##0.00", Fonts.Verdana8Bold, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "### ### ##0.00", Fonts.Verdana8Bold, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "### ### ##0.00", Fonts.Verdana8Bold, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "## ### ##0.00", Fonts.Verdana8Bold, Alignment.Right | Alignment.VerticalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The Rtf entries of p21 and p22 are identical: 13X, 6X, 39Y and the same numeric
            // masks as p01. All of them are plain Right, without VerticalCenter.
            this.Rtf("p21", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "39Y", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "#### ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "### ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "### ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "## ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "39Y", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "#### ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "### ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "### ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "## ### ##0.00", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar and Skala take no row key, unlike every call before and after them.
            this.Rozmiar(0, 0);
            this.Skala(1, 90);
            this.SeparatorBeforeFirstColumn("x04", false);
            // FormatRow is called for x01 to x04 and for p01, p02, p03, p21 and p22, but never for
            // x00 or p00, which also get no borders. The font passed here is Courier New even
            // though the same keys' Rtf entries use Tahoma or Verdana. The colour matches the Rtf
            // colour of the key family.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The second number in each TopBorder and BottomBorder call equals the Rtf entry count
            // of its key: 3 for x keys and 7 for p keys. TopBorder's fourth number equals that
            // row's fourth FormatRow argument, for example 4 for x01 and 2 for p01.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical formatting and, unlike x01 and x04, no border.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets only a bottom border, with the same numbers as x01's bottom border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows are formatted in the order p21, p22, p01, p02, p03 rather than in key
            // order. p03 has the largest first and fourth arguments among them.
            this.FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 4, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each of p21, p22, p01, p02 and p03 gets a top and a bottom border. For these p rows,
            // BottomBorder repeats TopBorder's numbers and adds 0 before the colour, whereas x01's
            // bottom border differs from its top.
            this.TopBorder("p21", 0, 7, 1, 1, KnownColor.Black);
            this.BottomBorder("p21", 0, 7, 1, 1, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 7, 1, 1, KnownColor.Black);
            this.BottomBorder("p22", 0, 7, 1, 1, 0, KnownColor.Black);
            this.TopBorder("p01", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 7, 1, 2, 0, KnownColor.Black);
            // p03's borders use 4 where p01 and p02 use 2, which matches p03's fourth FormatRow
            // argument.
            this.TopBorder("p03", 0, 7, 1, 4, KnownColor.Black);
            this.BottomBorder("p03", 0, 7, 1, 4, 0, KnownColor.Black);
        }
    }
}
