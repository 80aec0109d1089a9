/*
 * Init sets up the layout of a report by passing constant style entries to the base class under
 * short row keys. It first registers entries through base.Rtf: three for each of the keys x00 to
 * x04, and six for each of p21, p22, p00, p01, p02, p03, P00, P01 and P02. Each entry carries a
 * code string, a font, an alignment, a flag and three colours. It then calls Rozmiar, Skala and a
 * separator setting, and finally gives some of those keys a row format and top and bottom borders.
 * Every call passes only constants, and Init reads no input and returns nothing.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK : ReportBase
    {
        /// <summary>
        /// Overrides the base Init. Every key named by the row-level calls further down has already
        /// been registered by an Rtf call above it.
        /// </summary>
        public override void Init()
        {

            // The x keys share three code strings, "37X", "5X" and "43X", in that sequence, all in
            // Tahoma10 with DarkSlateGray, DarkSlateGray and White as colours. Across x00 to x04
            // only the alignment and the flag change. x00 sets all three entries to Left.
            base.Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x01 differs from x00 only in centring all three entries.
            base.Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x02 mixes alignments: Right for the "37X" entry, Center for "5X" and Left for "43X".
            base.Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x03 matches x02 except that its "43X" entry is Right instead of Left, so the two
            // keys differ in a single argument.
            base.Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x04 is the only key in this method whose Rtf entries pass false in the flag
            // position; every other entry, x or p, passes true. Its alignments are Right, Left,
            // Left. The same key is passed with false to SeparatorBeforeFirstColumn below.
            base.Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            base.Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // p21 starts the six-entry keys: two text entries with codes "11X" and "39Y" in
            // Tahoma10, then four numeric patterns in Arial10, all in Black, Black and White. The
            // four patterns share the "##0.00" tail and differ only in their first group, which
            // holds four, three, three and two '#' characters in turn. All six p21 entries are
            // centred.
            base.Rtf("p21", "11X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p21", "39Y", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p21", "#### ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p21", "### ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p21", "### ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p21", "## ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


            // p22 repeats p21's six entries argument for argument. The two keys differ only in
            // their FormatRow calls below, where the second argument is 2 for p21 and 1 for p22.
            base.Rtf("p22", "11X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p22", "39Y", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p22", "#### ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p22", "### ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p22", "### ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p22", "## ### ##0.00", Fonts.Arial10, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p00 keeps p21's code strings and fonts but aligns the two text entries Left and the
            // four numeric entries Right. p00 gets no FormatRow or border call in this method.
            base.Rtf("p00", "11X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p00", "39Y", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p00", "#### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p00", "### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p00", "### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p00", "## ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p01 switches the text codes to "14Z" and "42Y" and the numeric font to Arial9. Its
            // alignments follow p00: Left for the text entries and Right for the numbers.
            base.Rtf("p01", "14Z", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p01", "42Y", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p01", "## ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p02 matches p01 argument for argument here and in its row and border calls below.
            // Changing one of these keys without the other makes them diverge.
            base.Rtf("p02", "14Z", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p02", "42Y", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p02", "## ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p03 is the only key using bold fonts: Tahoma9Bold for text and Arial9Bold for
            // numbers. It pairs "11X" with "42Y", a mix no other key uses. Its "42Y" text entry is
            // right-aligned while the "11X" entry stays Left.
            base.Rtf("p03", "11X", Fonts.Tahoma9Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p03", "42Y", Fonts.Tahoma9Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p03", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p03", "### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("p03", "## ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // P00 repeats p00's six entries exactly under an upper-case key. The two literals are
            // distinct strings, so a change to one has to be copied to the other by hand. Like
            // p00, P00 gets no FormatRow or border call.
            base.Rtf("P00", "11X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P00", "39Y", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P00", "#### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P00", "### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P00", "### ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P00", "## ### ##0.00", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


            // P01 copies p01's entries under an upper-case key. Its row and border calls below use
            // different numbers, though: FormatRow gets 0, 0, 0, 1, 1 where p01 gets 1, 0, 0, 2,
            // 2, and its borders use 1 where p01 uses 2.
            base.Rtf("P01", "14Z", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P01", "42Y", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P01", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P01", "## ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // P02 copies P01, and the two keys match each other in every call in this method.
            base.Rtf("P02", "14Z", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P02", "42Y", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P02", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            base.Rtf("P02", "## ### ##0.00", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


            // Rozmiar and Skala are called once, after every Rtf entry has been registered and
            // before any FormatRow or border call.
            this.Rozmiar(0, 0);
            this.Skala(1, 87);
            // x04 is the only key given a separator setting. The setting passes false, matching
            // the false flag that x04 alone carries in its Rtf entries.
            this.SeparatorBeforeFirstColumn("x04", false);

            // FormatRow calls for x keys pass 5 as the third argument, with CourierNew10 and
            // DarkSlateGray, the same colour as their Rtf entries; x00 gets no FormatRow. x01
            // passes 4 and 2 as its fourth and fifth arguments, the same values its top and bottom
            // borders use next.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The second and third arguments, 0 and 3, pair with the three entries registered for
            // x01, while the p keys below pass 0 and 6 for their six entries. If a key gains or
            // loses an Rtf entry, these counts no longer match.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more argument than TopBorder, and every bottom call in this
            // method passes 0 there.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // x02 and x03 share one format, with 0 in every numeric position except the 5 that all
            // x keys pass.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            
            // x04 passes 1 and 2 to FormatRow and passes the same 2 to its bottom border. Unlike
            // x01, it has no top border call.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            // The p and P rows switch to CourierNew12 and Black and pass 0 as the third argument,
            // where the x rows pass 5. The second argument varies by key: 2 for p21, 1 for p22,
            // p01 and p02, 4 for p03, and 0 for P01 and P02.
            this.FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p03 passes the largest values in this block, 4 for both the second and the fourth
            // argument.
            this.FormatRow("p03", 4, 0, 0, 4, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);

            // Every p and P border passes 0, 6 and 1, matching the six Rtf entries per key, and
            // only the fourth argument varies. For p21, p22, p01, p02, P01 and P02 that value
            // equals the key's fourth and fifth FormatRow arguments, 1 or 2.
            this.TopBorder("p21", 0, 6, 1, 1, KnownColor.Black);
            this.BottomBorder("p21", 0, 6, 1, 1, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p22", 0, 6, 1, 1, KnownColor.Black);
            this.BottomBorder("p22", 0, 6, 1, 1, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p01", 0, 6, 1, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 6, 1, 2, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p02", 0, 6, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 6, 1, 2, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("P01", 0, 6, 1, 1, KnownColor.Black);
            this.BottomBorder("P01", 0, 6, 1, 1, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("P02", 0, 6, 1, 1, KnownColor.Black);
            this.BottomBorder("P02", 0, 6, 1, 1, 0, System.Drawing.KnownColor.Black);
            // p03 uses 4 for both its top and bottom border, equal to its FormatRow fourth
            // argument; its FormatRow fifth argument is 2.
            this.TopBorder("p03", 0, 6, 1, 4, KnownColor.Black);
            this.BottomBorder("p03", 0, 6, 1, 4, 0, System.Drawing.KnownColor.Black);
        }
    }
}
