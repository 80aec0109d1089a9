/*
 * Registers named cell styles through repeated Rtf calls, then calls Skala(1, 97) and sets up row
 * formatting for many of the same keys with SeparatorBeforeFirstColumn, FormatRow, TopBorder and
 * BottomBorder. The short string key is what ties a style group to its later row settings, so
 * renaming a key means changing it in both halves. The style half runs first, and each key gets a
 * run of consecutive calls that differ only in the second string, the font, the alignment or the
 * boolean. The frame half then repeats a FormatRow/TopBorder/BottomBorder pattern per row, with
 * the x rows in DarkSlateGray and the rest in Black.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen {
    /// <summary>
    /// DRU
    /// </summary>
    public partial class BTR01DDRU : ReportBase {

        /// <summary>
        /// Overrides ReportBase.Init and does all its work through inherited calls, with no local
        /// state. Several keys, among them x00, p00, P00, n00, r00, z00, n03, l00 and m00, get Rtf
        /// calls here but no FormatRow call.
        /// </summary>
        public override void Init() {
            //---------------------------------------------------
            // List of styles
            //---------------------------------------------------
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CenterMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // This call and the next finish the x00 group. Its three calls differ only in the
            // second argument (37X, 5X, 43X), and the x01 through x04 groups repeat those three
            // values in the same order.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.CenterMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.CenterMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 matches x00 call for call except that every entry uses LeftMiddle instead of
            // CenterMiddle.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.LeftMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.LeftMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.LeftMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // In x02 each position gets a different alignment: CenterBottom, then LeftMiddle, then
            // CenterMiddle. x03 below differs only in its third entry, which is CenterBottom.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.CenterBottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.LeftMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.CenterMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.CenterBottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.LeftMiddle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.CenterBottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x group that passes false as the boolean. It is also the x key given
            // SeparatorBeforeFirstColumn and a bottom border further down.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.CenterBottom, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.CenterMiddle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.CenterMiddle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            //------------------------------------------------------------

            Rtf("p00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The four p00 calls pass identical arguments (20X, Arial9, LeftMiddle, true, Black,
            // Black, White), so nothing in the arguments tells the entries apart.
            Rtf("p00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("P00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The P00 group repeats p00 exactly, apart from the letter case of the key. Whether
            // these become two styles or one depends on how Rtf compares keys.
            Rtf("P00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("n00", "20X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n00 pairs a 20X entry with a 61X entry, both in Arial9 and LeftMiddle with true.
            Rtf("n00", "61X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("r00", "77X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // r00 is one 77X entry followed by three 1X entries. z00 below uses two 39X entries
            // followed by two 1X entries, with the same font, alignment and colors.
            Rtf("r00", "1X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "1X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "1X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("z00", "39X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z00", "39X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("n01", "20X", Fonts.Verdana10, Alignment.CenterBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From n01 on, the groups switch to Verdana fonts, and some second arguments end in Y
            // instead of X. Here the first entry is CenterBottom with false, and the second is
            // Verdana10Bold, CenterMiddle with true.
            Rtf("n01", "44Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("n02", "20X", Fonts.Verdana9, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n02 uses Verdana9 for its 20X entry and Verdana9Bold for a 55Y entry, both true. n03
            // below is the same except for 44Y.
            Rtf("n02", "55Y", Fonts.Verdana9Bold, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("n03", "20X", Fonts.Verdana9, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n03 gets no FormatRow or border calls later in this method.
            Rtf("n03", "44Y", Fonts.Verdana9Bold, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("n11", "20X", Fonts.Verdana10, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Both n11 entries pass false, and its 44Y entry uses the largest bold font here,
            // Verdana12Bold.
            Rtf("n11", "44Y", Fonts.Verdana12Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("n12", "20X", Fonts.Verdana10, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n12 is n03 with the first font raised from Verdana9 to Verdana10.
            Rtf("n12", "44Y", Fonts.Verdana9Bold, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("r01", "70Y", Fonts.Verdana8, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // r01 follows r00's layout of one wide entry followed by three 1X entries, but opens
            // with 70Y and uses Verdana8 with CenterMiddle throughout.
            Rtf("r01", "1X", Fonts.Verdana8, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "1X", Fonts.Verdana8, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only this last r01 entry passes true. r11 on the next call gets a single Rtf call
            // with 70Y, Verdana8, CenterMiddle and true, the only key here with just one call.
            Rtf("r01", "1X", Fonts.Verdana8, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("r11", "70Y", Fonts.Verdana8, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("z01", "20X", Fonts.Verdana9, Alignment.LeftMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // z01 keeps z00's shape of two wide entries followed by two 1X entries, but with 20X
            // in Verdana9 and false on every entry.
            Rtf("z01", "20X", Fonts.Verdana9, Alignment.LeftMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z01", "1X", Fonts.Verdana9, Alignment.LeftMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z01", "1X", Fonts.Verdana9, Alignment.LeftMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("p01", "20X", Fonts.Verdana9, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 is two 20X Verdana9 CenterMiddle entries that differ only in the boolean: false,
            // then true.
            Rtf("p01", "20X", Fonts.Verdana9, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("p02", "20X", Fonts.Verdana9, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // After a plain Verdana9 first entry, p02's remaining three entries all use
            // Verdana10Bold. All four pass false.
            Rtf("p02", "20X", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("p03", "20Y", Fonts.Verdana9, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Every p03 entry uses a Y suffix, with a wide 120Y second entry. Only the first and
            // last entries pass true.
            Rtf("p03", "120Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("P03", "20X", Fonts.Verdana9, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P03 matches p03 except that its first entry uses 20X instead of 20Y.
            Rtf("P03", "120Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "20Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "20Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("p04", "20X", Fonts.Verdana10, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 widens its second entry to 150Y and uses Verdana12Bold for its last two 20X
            // entries. Its boolean is true on the first and last entries only.
            Rtf("p04", "150Y", Fonts.Verdana10Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "20X", Fonts.Verdana12Bold, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "20X", Fonts.Verdana12Bold, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("p05", "20X", Fonts.Verdana9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 alternates Verdana9 and Verdana9Bold with LeftMiddle and true on all four
            // entries. p06 below is identical to it call for call.
            Rtf("p05", "20X", Fonts.Verdana9Bold, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "20X", Fonts.Verdana9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "20X", Fonts.Verdana9Bold, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("p06", "20X", Fonts.Verdana9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The p06 group duplicates p05 exactly, apart from the key.
            Rtf("p06", "20X", Fonts.Verdana9Bold, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "20X", Fonts.Verdana9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "20X", Fonts.Verdana9Bold, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("p07", "20X", Fonts.Verdana9, Alignment.LeftMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 keeps the same regular and bold alternation, but passes false on the regular
            // entries and true on the bold ones.
            Rtf("p07", "20X", Fonts.Verdana9Bold, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "20X", Fonts.Verdana9, Alignment.LeftMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "20X", Fonts.Verdana9Bold, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //------------------------------------------------------------
            Rtf("l00", "12X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // l00 pairs 12X with 31X in Arial9 LeftMiddle with true. l01 below keeps those two
            // values but switches to CenterMiddle with false.
            Rtf("l00", "31X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("l01", "12X", Fonts.Arial9, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("l01", "31X", Fonts.Arial9, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //------------------------------------------------------------
            Rtf("m00", "2X", Fonts.Arial9, Alignment.LeftMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m00 mixes fonts within one key: a 2X Arial9 LeftMiddle entry, then an 86Y Verdana9
            // CenterMiddle entry. m01 below is the same with false.
            Rtf("m00", "86Y", Fonts.Verdana9, Alignment.CenterMiddle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("m01", "2X", Fonts.Arial9, Alignment.LeftMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "86Y", Fonts.Verdana9, Alignment.CenterMiddle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);


            //---------------------------------------------------
            // Primary report frame definition
            //---------------------------------------------------
            Skala(1, 97);

            //---------------------------------------------------
            // x Header
            //---------------------------------------------------
            SeparatorBeforeFirstColumn("x04", false);
            // The x-row FormatRow calls pass CourierNew10 and DarkSlateGray, the same font and
            // color their Rtf groups used. The five integers for x01 are 4, 0, 5, 4, 2.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The last TopBorder value, 4, repeats FormatRow's fourth integer, and BottomBorder's
            // fourth value, 2, repeats its fifth. Every bordered row below pairs values the same
            // way except m01.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // The x borders use 3 and 1 in their second and third positions, where the Black rows
            // below use 4 or 2 and 0.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 get FormatRow with zero fourth and fifth values and no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's first integer is 1, and its fifth, 2, matches the bottom border's fourth value
            // on the next call.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets a bottom border but no top border.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            //---------------------------------------------------
            // p rows
            //---------------------------------------------------
            SeparatorBeforeFirstColumn("p08", false);
            // The separator settings for l01 and m01 are made here, well ahead of those rows'
            // FormatRow calls at the end of the method.
            SeparatorBeforeFirstColumn("l01", false);
            SeparatorBeforeFirstColumn("m01", false);

            // p01's FormatRow passes Arial9, not the Verdana9 its Rtf entries used. It is also the
            // only Black row with 3 in the third integer, where the others use 6 or 0.
            FormatRow("p01", 0, 0, 3, 3, 3, Fonts.Arial9, KnownColor.Black);
            TopBorder("p01", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 4, 0, 3, 0, KnownColor.Black);

            //---------------------------------------------------
            FormatRow("n01", 0, 0, 6, 4, 4, Fonts.Arial9, KnownColor.Black);
            // The n rows use 2 as the second border value, while the p, r and z rows use 4.
            TopBorder("n01", 0, 2, 0, 4, KnownColor.Black);
            BottomBorder("n01", 0, 2, 0, 4, 0, KnownColor.Black);

            // n02's FormatRow passes CourierNew12, while its Rtf entries used Verdana9 and
            // Verdana9Bold.
            FormatRow("n02", 0, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            // The last TopBorder value for n02 is 5, the same as its BottomBorder. In every other
            // row in this file the top and bottom values match.
            TopBorder("n02", 0, 2, 0, 5, KnownColor.Black);
            BottomBorder("n02", 0, 2, 0, 5, 0, KnownColor.Black);


            //---------------------------------------------------
            SeparatorBeforeFirstColumn("n11", false);
            // n11 reuses n01's integers (0, 6, 4, 4) except for a first value of 1, and it also
            // has a separator call just before.
            FormatRow("n11", 1, 0, 6, 4, 4, Fonts.Arial9, KnownColor.Black);
            TopBorder("n11", 0, 2, 0, 4, KnownColor.Black);
            BottomBorder("n11", 0, 2, 0, 4, 0, KnownColor.Black);

            SeparatorBeforeFirstColumn("n12", false);
            // n12 has the same settings as n02 apart from the leading 1 and its own separator
            // call.
            FormatRow("n12", 1, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("n12", 0, 2, 0, 5, KnownColor.Black);
            BottomBorder("n12", 0, 2, 0, 5, 0, KnownColor.Black);

            //------------------------------------------------------------------------------
            SeparatorBeforeFirstColumn("p02", false);
            // From p02 to p07 every row passes 6, 5, 5 in the last three integers and 4, 0, 5 to
            // both border calls. Only the first integer changes between them.
            FormatRow("p02", 1, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 4, 0, 5, KnownColor.Black);
            BottomBorder("p02", 0, 4, 0, 5, 0, KnownColor.Black);

            // p03 and P03 below differ only in the first FormatRow integer, 1 against 0. Their
            // border calls are identical.
            FormatRow("p03", 1, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 4, 0, 5, KnownColor.Black);
            BottomBorder("p03", 0, 4, 0, 5, 0, KnownColor.Black);

            FormatRow("P03", 0, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P03", 0, 4, 0, 5, KnownColor.Black);
            BottomBorder("P03", 0, 4, 0, 5, 0, KnownColor.Black);

            // p04 repeats P03's row settings exactly.
            FormatRow("p04", 0, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 4, 0, 5, KnownColor.Black);
            BottomBorder("p04", 0, 4, 0, 5, 0, KnownColor.Black);


            // p05, p06 and p07 pass 4 as the first integer, the same as x01. Otherwise they match
            // p04.
            FormatRow("p05", 4, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 4, 0, 5, KnownColor.Black);
            BottomBorder("p05", 0, 4, 0, 5, 0, KnownColor.Black);

            FormatRow("p06", 4, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p06", 0, 4, 0, 5, KnownColor.Black);
            BottomBorder("p06", 0, 4, 0, 5, 0, KnownColor.Black);

            FormatRow("p07", 4, 0, 6, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p07", 0, 4, 0, 5, KnownColor.Black);
            BottomBorder("p07", 0, 4, 0, 5, 0, KnownColor.Black);

            //------------------------------------------------------------------------------
            FormatRow("r01", 0, 0, 6, 3, 3, Fonts.CourierNew10, KnownColor.Black);
            // r01, r11 and z01 use 3 for both border values, matching their FormatRow fourth and
            // fifth integers of 3, 3.
            TopBorder("r01", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("r01", 0, 4, 0, 3, 0, KnownColor.Black);

            // r11 differs from r01 only in its leading 1.
            FormatRow("r11", 1, 0, 6, 3, 3, Fonts.CourierNew10, KnownColor.Black);
            TopBorder("r11", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("r11", 0, 4, 0, 3, 0, KnownColor.Black);

            //------------------------------------------------------------------------------
            SeparatorBeforeFirstColumn("z01", false);
            // z01's row settings match r01's, and it adds its own separator call just before.
            FormatRow("z01", 0, 0, 6, 3, 3, Fonts.CourierNew10, KnownColor.Black);
            TopBorder("z01", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("z01", 0, 4, 0, 3, 0, KnownColor.Black);
            //------------------------------------------------------------------------------
            FormatRow("m01", 0, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            // m01's FormatRow passes 0 for its first four integers and 6 for the fifth, while both
            // border calls here use 3.
            TopBorder("m01", 0, 0, 0, 3, KnownColor.Black);
            BottomBorder("m01", 0, 0, 0, 3, 0, KnownColor.Black);

            // l01 gets the same FormatRow integers and font as m01, but no border calls.
            FormatRow("l01", 0, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);

        }
    }
}
