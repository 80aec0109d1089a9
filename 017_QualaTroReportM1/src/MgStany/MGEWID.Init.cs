/*
 * Sets up the whole layout of the MGEWID report in a single override made only of literal
 * arguments. It starts with a long run of Rtf calls that declare, key by key, an ordered list of
 * entries for each row kind: x00–x04, p00–p21, d00–d21, a00 and a01. Each entry carries a mask
 * string, a font, an alignment, a boolean and three colours. After these come the page-level calls
 * Rozmiar, Orientacja and Skala. Last come per-key FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn calls, which refer back to the same keys by their exact strings.
 * Nothing is computed or read from data here, so the key strings and the order of entries within
 * each key are the only links between a declaration and its later row and border settings.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGEWID : ReportBase
    {
        /// <summary>
        /// Every call below takes only constants and Init returns nothing, so its whole effect is
        /// whatever the called methods record. A maintainer has to keep three things consistent:
        /// the key spelling, the count of entries per key, and the matching numbers in the later
        /// border calls. A key mistyped in FormatRow or a border call would name a row kind that no
        /// Rtf call in this method declares.
        /// </summary>
        public override void Init()
        {

            // Each of the five x keys gets exactly three entries with the prefixes 37X, 5X and
            // 43X, which sum to 85, all in Tahoma10 and DarkSlateGray with White as the third
            // colour. x00 aligns all three entries Left and x01 aligns all three Center. Across
            // x00–x04 the keys differ mainly in alignment, and in the boolean for x04.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 both start Right and keep the narrow 5X entry Center. They differ only
            // in the third entry, which is Left for x02 and Right for x03.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false as the boolean on all three entries, and its
            // alignment runs Right, Left, Left. It is also the x key that receives
            // SeparatorBeforeFirstColumn with false, as well as its own FormatRow and bottom
            // border further down.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 declares thirteen entries, all Verdana10 with Black in the first two colours and
            // White in the third, most of them Center-aligned. Its entry count matters later: its
            // TopBorder call passes 13, the same number every thirteen-entry key uses in its
            // border calls. Its BottomBorder passes 0 instead.
            Rtf("p21", "3X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth and seventh entries here are both 1X, Left and true. The same pair sits at
            // the same two positions in every p0x and p1x key below, so the column schemes of
            // those keys line up with p21 at that point.
            Rtf("p21", "1X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // d21 also has thirteen entries in Verdana10 and Black. Its second to fifth entries
            // pass false, and all the rest pass true. The last five repeat the same 10X mask with
            // Center alignment.
            Rtf("d21", "3X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "5X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "5X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "2X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "9X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "1X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "11X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 to p05 share one scheme of thirteen entries: three text masks 3X, 14X and 4X in
            // Verdana10, then a numeric mask in Arial8, a 4X entry in Verdana8 and two 1X entries.
            // After those come three pairs of Arial8 numeric masks, right-aligned.
            Rtf("p01", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric masks in this method all begin with the same run of #, spaces and ##0,
            // and differ only after the point. The fourth entry of p01–p05 ends .####, while the
            // matching entry of p10–p15 has no point at all. The six trailing entries alternate a
            // mask ending .### and one ending .00.
            Rtf("p01", "######### ### ##0.####", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This fifth entry is Red in p01, p02 and p12. It is Black in p04, p05, p10, p11, p14
            // and p15, and DarkGreen in p03 and p13, which use DarkGreen for every entry.
            Rtf("p01", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In every p0x, p1x, d01 and d02 key, each mask ending .00 is passed true and each
            // mask ending .### is passed false. Along the six trailing entries this gives false,
            // true, false, true, false, true.
            Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



            // p02 receives exactly the same thirteen Rtf arguments as p01, entry for entry. The
            // two keys differ only further down: p01 gets FormatRow with all zeros and 0 as the
            // last border number, while p02 gets 1,0,0,1,1 and borders ending in 1.
            Rtf("p02", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######### ### ##0.####", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p02", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p03 repeats the p01 scheme, but passes DarkGreen as both leading colours on every
            // entry, including the fifth entry that p01 makes Red. Further down, its FormatRow
            // ends 1, 2 and both its border calls pass 1 and 1 after the 13.
            Rtf("p03", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######### ### ##0.####", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);


            // p04 and p05 receive identical arguments in every call of this method: the thirteen
            // Rtf entries, FormatRow (1,0,0,2,4) and both border calls. Apart from the key string,
            // nothing in Init tells them apart. Compared with p01, their fifth entry is Black
            // instead of Red.
            Rtf("p04", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######### ### ##0.####", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // These entries repeat p04 one for one, so a change meant for both keys has to be made
            // in both blocks, or the two keys will no longer match.
            Rtf("p05", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######### ### ##0.####", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



            // The p1x keys keep the thirteen-entry shape of p0x but change three things. The
            // second entry drops to Verdana8 in every p1x key except p13. The fourth mask has no
            // part after the point. p10 alone puts its third entry in Verdana11Bold.
            Rtf("p10", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Verdana11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This mask ends at ##0, whereas p01–p05 end the same entry with .####. Every other
            // numeric mask of p10 matches p01 exactly, and the same holds for p11 to p15.
            Rtf("p10", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            Rtf("p11", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 and p12 are the only keys where the first two colour arguments differ: Maroon,
            // then Black, on the second entry. In every other call in Init those two colours are
            // equal, and the third colour is White in every call without exception.
            Rtf("p11", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p12", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p12 matches p11 entry for entry except the fifth, which is Red like the fifth entry
            // of p01 and p02. Its FormatRow also differs from p11's: 0,0,0,1,0 against all zeros.
            Rtf("p12", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Black, KnownColor.White);
            Rtf("p12", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p12", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p13 uses DarkGreen in both leading colours throughout, as p03 does for the p0x
            // scheme. Unlike the other p1x keys, it keeps Verdana10 for its second entry.
            Rtf("p13", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

            // p14 and p15 receive identical arguments in every call here, just as p04 and p05 do:
            // the same Rtf entries, FormatRow 0,0,0,1,0, and the same top and bottom borders.
            Rtf("p14", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            Rtf("p15", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);





            // a01 and a00 each declare thirteen entries, all Verdana9, Black and false, with the
            // same alignment at every position. They differ only in the numeric prefixes: a01
            // opens 3X, 15X where a00 opens 5X, 35X, and their later prefixes also differ. Both
            // keys later get SeparatorBeforeFirstColumn with false.
            Rtf("a01", "3X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth entry, 16X, is Right-aligned in a01, a00 and p00 alike. From the eighth
            // entry on, both a keys alternate Center and Left.
            Rtf("a01", "16X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "1X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "9X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "15X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a01", "14X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("a00", "5X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "35X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "16X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "1X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "9X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "13X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "13X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "12X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "14X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "13X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "13X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p00 reuses the first five a00 prefixes (5X, 35X, 4X, 16X, 4X) but passes true on
            // every entry, and its last six entries are Right-aligned instead of alternating
            // Center and Left.
            Rtf("p00", "5X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "35X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // d00 splits its first seven prefixes differently from p00: 5, 28, 5, 5, 4, 18, 1
            // against 5, 35, 4, 16, 4, 1, 1. Both groups still sum to 66, and the last six
            // prefixes are identical (13, 13, 13, 13, 14, 14), so each key totals 146. A change to
            // one split has to keep that sum if the two keys are to stay in step.
            Rtf("d00", "5X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "28X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "5X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "5X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "4X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "18X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "13X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "14X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "14X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // d01 and d02 pass the same masks, fonts, alignments and booleans entry for entry. The
            // only difference is the colour: DarkGreen for d01 and Navy for d02. Their numeric
            // masks use Arial9 where the p keys use Arial8.
            Rtf("d01", "3X", Fonts.Verdana9, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "5X", Fonts.Verdana9, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "999999", Fonts.Verdana9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "999", Fonts.Verdana9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "13X", Fonts.Verdana9, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // As in the p keys, the six trailing masks alternate a .### mask passed false and a
            // .00 mask passed true.
            Rtf("d01", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("d01", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);


            // This is a Navy copy of d01. The two keys also share a FormatRow call with all zeros,
            // and their top borders differ only in the last number: 1 for d01 and 0 for d02.
            Rtf("d02", "3X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "5X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "999999", Fonts.Verdana9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "999", Fonts.Verdana9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "13X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("d02", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);



            //Ustawienia raportu
            Rozmiar(0, 0);
            Orientacja(true);
            Skala(1, 83);

            //Formatowanie szerokości
            SeparatorBeforeFirstColumn("x04", false);
            // Only the x keys pass 5 as the third FormatRow number and use CourierNew10 with
            // DarkSlateGray. Every d and p key passes 0 there and uses CourierNew12 with Black,
            // even d01, d02, p03 and p13, whose Rtf entries are coloured. x01 passes the largest
            // first number in this method, 4.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The x01 border calls pass 3 where the d and p keys pass 13. In every border call
            // that is not 0, this second number equals the count of Rtf entries the key declares
            // above: three for each x key and thirteen for the others.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 receive identical FormatRow arguments and get no border call in this
            // method.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 also passes 5 as its third number, and its BottomBorder uses the same 0,3,1,2,0
            // arguments as the bottom border of x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            //Wyrównaj prefixy dla innych wierszy
            SeparatorBeforeFirstColumn("a01", false);
            // With this call, a00 joins a01 and x04 in receiving SeparatorBeforeFirstColumn with
            // false. No other key receives it in this method.
            SeparatorBeforeFirstColumn("a00", false);

            //Odstępy pomiędzy kolumnami wierszy
            FormatRow("d01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // d01 and d02 share an all-zero FormatRow, while d21 passes 1,0,0,2,2. This is the
            // same tail of 2, 2 that p21 uses, though p21 starts with 2.
            FormatRow("d02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("d21", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // The top borders of d01 and d02, like the top border of p01, pass 0 where most keys
            // pass 13, while their bottom borders pass 13. p21 is the reverse, with 13 on top and
            // 0 at the bottom.
            TopBorder("d01", 0, 0, 0, 1, KnownColor.Black);
            BottomBorder("d01", 0, 13, 0, 0, 0, KnownColor.Black);
            TopBorder("d02", 0, 0, 0, 0, KnownColor.Black);
            BottomBorder("d02", 0, 13, 0, 0, 0, KnownColor.Black);
            TopBorder("d21", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("d21", 0, 13, 0, 2, 0, KnownColor.Black);

            FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // The FormatRow numbers step up from p01 (all zeros) through p02 (1,0,0,1,1) and p03
            // (1,0,0,1,2) to p04 and p05 (1,0,0,2,4). Of the p1x keys, p11 passes all zeros and
            // p12 to p15 share 0,0,0,1,0.
            FormatRow("p02", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p13", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p14", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p15", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);

            // p21 passes the largest first number among the d and p keys, 2, and ends with 2, 2 as
            // d21 does.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            TopBorder("p01", 0, 0, 0, 0, KnownColor.Black);
            BottomBorder("p01", 0, 13, 0, 0, 0, KnownColor.Black);
            TopBorder("p02", 0, 13, 0, 1, KnownColor.Black);
            BottomBorder("p02", 0, 13, 0, 1, 0, KnownColor.Black);
            // For p03, p04 and p05, the number after 13 is not zero in either border call: 1 for
            // p03 and 2 for p04 and p05. Every other d and p key passes 0 at that position.
            TopBorder("p03", 0, 13, 1, 1, KnownColor.Black);
            BottomBorder("p03", 0, 13, 1, 1, 0, KnownColor.Black);
            // p04 and p05 pass 2 and 4 after that, which is the same pair that ends their
            // FormatRow calls.
            TopBorder("p04", 0, 13, 2, 4, KnownColor.Black);
            BottomBorder("p04", 0, 13, 2, 4, 0, KnownColor.Black);
            TopBorder("p05", 0, 13, 2, 4, KnownColor.Black);
            BottomBorder("p05", 0, 13, 2, 4, 0, KnownColor.Black);
            // p11 to p15 all get the same border arguments: 0,13,0,0 on top and 0,13,0,0,0 below.
            // Among these keys, differences come only from their Rtf entries and FormatRow
            // numbers.
            TopBorder("p11", 0, 13, 0, 0, KnownColor.Black);
            BottomBorder("p11", 0, 13, 0, 0, 0, KnownColor.Black);
            TopBorder("p12", 0, 13, 0, 0, KnownColor.Black);
            BottomBorder("p12", 0, 13, 0, 0, 0, KnownColor.Black);
            TopBorder("p13", 0, 13, 0, 0, KnownColor.Black);
            BottomBorder("p13", 0, 13, 0, 0, 0, KnownColor.Black);
            TopBorder("p14", 0, 13, 0, 0, KnownColor.Black);
            BottomBorder("p14", 0, 13, 0, 0, 0, KnownColor.Black);
            TopBorder("p15", 0, 13, 0, 0, KnownColor.Black);
            BottomBorder("p15", 0, 13, 0, 0, 0, KnownColor.Black);
            // p21 takes 13 and then 2 at the top, but 0 and then 2 at the bottom, where the other
            // p keys pass 13.
            TopBorder("p21", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
        }

    }
}
