/*
 * Sets up the layout of the ZSZSUMZL report in its Init override. It does this only through calls
 * inherited from ReportBase, and it neither reads data nor draws anything itself. A long run of
 * Rtf calls first gives each string row key an ordered series of cell entries, each with a spec
 * string, a font, an alignment, a flag and three colors. Margins and orientation follow. Most keys
 * then get row settings through FormatRow and top and bottom rules through TopBorder and
 * BottomBorder. Every key named in that second part has already received its Rtf entries in the
 * first part.
 */
using System.Drawing;
using QualaTro.Report.F1.KsZlZois;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois
{
    public partial class ZSZSUMZL : ReportBase
    {
        /// <summary>
        /// The keys fall into three color groups. x00 to x04 use DarkSlateGray, p11 to p13 and P11
        /// to P13 use Maroon, and all other p and P keys use Black. In every Rtf call the first two
        /// colors match and the third is White. Keys that differ only in letter case, such as p00
        /// and P00, are passed as separate string literals.
        /// </summary>
        public override void Init()
        {
            #region Dodanie formatu linii 
            // Each x key gets three entries in a fixed order, all in Arial9. Within one key the
            // three calls differ only in spec string and alignment. x00 centers every entry.
            Rtf("x00", "37X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 aligns all three entries left. It is the one x key that later gets both a
            // TopBorder and a BottomBorder.
            Rtf("x01", "37X", Fonts.Arial9, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Arial9, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Arial9, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 mix alignments per entry: right, then left, then center for x02, and
            // right, left, right for x03. Neither key gets a border call below.
            Rtf("x02", "37X", Fonts.Arial9, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Arial9, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Arial9, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Arial9, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Arial9, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false on all three entries. It is also the key
            // passed to SeparatorBeforeFirstColumn further down.
            Rtf("x04", "37X", Fonts.Arial9, Alignment.CenterRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Arial9, Alignment.CenterCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Arial9, Alignment.CenterCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 have identical entries in Arial10, the only keys using that font. Their
            // fourth and fifth entries differ only in the flag, false and then true. The two keys
            // are told apart only by the FormatRow and border numbers further down.
            Rtf("p21", "17X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "35X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.CenterLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "17X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "35X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.CenterLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 has six entries, the most of any key, all Arial8, centered and flagged true. It
            // gets no FormatRow or border call in this method, and P00 below repeats it call for
            // call.
            Rtf("p00", "20X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "56X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 to p03, p11 to p13 and p31 to p32 share one shape: three text entries followed
            // by two entries whose spec is a brace-wrapped numeric pattern. Of the two pattern
            // entries the first has the flag false and the second true, and both align right.
            Rtf("p01", "22Z", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "57Y", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces the pattern has three semicolon-separated sections, as in a .NET
            // custom numeric format: positive, negative and zero. The positive and negative
            // sections end in 0.00, and the zero section is a single space.
            Rtf("p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 differs from p01 only in its second and third text entries, 60Y and 6X in place
            // of 57Y and 7X.
            Rtf("p02", "22Z", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "60Y", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 has the flag false on all three text entries, and so do p13, P03 and P13. The
            // first pattern entry of each of these keys has seven leading # in the positive
            // section, where every other key has six. The negative section keeps six.
            Rtf("p03", "16X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "62X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The Maroon keys use Arial9 for their first two entries and Arial8 for the rest. The
            // Black keys other than p21 and p22 use Arial8 throughout.
            Rtf("p11", "22Z", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p11", "61Y", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p11", "7X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // p12 relates to p11 as p02 does to p01: only the second and third text entries
            // change, to 60Y and 6X.
            Rtf("p12", "22Z", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "60Y", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", "6X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // p13 uses plain X codes for all three text entries, as p03 does, but with 20X for the
            // first entry where p03 has 16X.
            Rtf("p13", "20X", Fonts.Arial9, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "62X", Fonts.Arial9, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", "6X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p13", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // p31 has the same spec strings as p11 but uses Black and Arial8 throughout. p32 below
            // is an exact copy of p31, so only FormatRow and the borders set the two apart.
            Rtf("p31", "22Z", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "61Y", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", "7X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p32", "22Z", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p32", "61Y", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p32", "7X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p32", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p32", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The P keys repeat the p00 to p13 layouts under capitalized keys. P00 and P01 match
            // p00 and p01 exactly. P02, P11, P12 and P13 change only the middle text entry, and
            // P03 changes its first two text entries.
            Rtf("P00", "20X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "56X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "6X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "13X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "22Z", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "57Y", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "7X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "22Z", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "56Y", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "6X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P03 uses 19X and 58X for its first two entries where p03 has 16X and 62X. The third
            // entry and both pattern entries are unchanged.
            Rtf("P03", "19X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "58X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "6X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P11 to P13 keep the Maroon colors and the Arial9 then Arial8 split of p11 to p13.
            // Their middle text entries are four lower than in the p versions: 57Y, 56Y and 58X.
            Rtf("P11", "22Z", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P11", "57Y", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P11", "7X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P12", "22Z", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P12", "56Y", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P12", "6X", Fonts.Arial8, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P13", "20X", Fonts.Arial9, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P13", "58X", Fonts.Arial9, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P13", "6X", Fonts.Arial8, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P13", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("P13", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            #endregion
            MarginesInit(3, 5, 5, 2); //Górny,Lewy,Prawy,Dolny (jako liczby ujemne)
            Orientacja(false); // true = pion, false = poziom
            // x04 is the only key passed here, with false as the flag.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes five integers after the key, then a font and a color. The x rows use
            // CourierNew10 with DarkSlateGray, and x00 gets no FormatRow. The third integer is 5
            // for every x row and 0 for every p and P row. The second integer is 0 in every call.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // TopBorder takes four integers and a color, and BottomBorder takes five. x01 is ruled
            // above and below, while x04 is ruled only below. The second border integer for the x
            // rows is 3, where all p and P rows use 5.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows switch to CourierNew12 and Black. The Maroon-colored keys p11 to p13 also
            // get Black here and in their border calls. Only p03 and p13 have a nonzero fifth
            // FormatRow integer among p01 to p13, matching the two keys whose text entries are all
            // flagged false.
            FormatRow("p31", 2, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p32", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 1, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 1, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p13", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Every p key with a FormatRow call also gets both a top and a bottom border. The last
            // BottomBorder integer is 15 for p01, p02, p11 and p12 and 0 for every other key.
            this.TopBorder("p31", 0, 5, 1, 1, KnownColor.Black);
            this.BottomBorder("p31", 0, 5, 1, 0, 0, KnownColor.Black);
            this.TopBorder("p32", 0, 5, 1, 0, KnownColor.Black);
            this.BottomBorder("p32", 0, 5, 1, 1, 0, KnownColor.Black);
            // p21 and p22 are the only keys with 2 as the third border integer. p21 has it on its
            // top border and p22 on its bottom one.
            this.TopBorder("p21", 0, 5, 2, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 5, 1, 0, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 5, 1, 0, KnownColor.Black);
            this.BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
            // p01 and p03 use 1 as the fourth integer of both borders, while p02 and the Maroon
            // keys use 2. This follows the 1 or 2 in the fourth FormatRow integer, except for p02,
            // whose FormatRow has 1.
            this.TopBorder("p01", 0, 5, 1, 1, KnownColor.Black);
            this.BottomBorder("p01", 0, 5, 1, 1, 15, KnownColor.Black);
            this.TopBorder("p02", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 5, 1, 2, 15, KnownColor.Black);
            this.TopBorder("p03", 0, 5, 1, 1, KnownColor.Black);
            this.BottomBorder("p03", 0, 5, 1, 1, 0, KnownColor.Black);
            this.TopBorder("p11", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p11", 0, 5, 1, 2, 15, KnownColor.Black);
            this.TopBorder("p12", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p12", 0, 5, 1, 2, 15, KnownColor.Black);
            this.TopBorder("p13", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("p13", 0, 5, 1, 2, 0, KnownColor.Black);
            // The P rows use 0 as the first FormatRow integer where the matching p rows use 1.
            // Otherwise they repeat the p01 to p13 numbers exactly.
            FormatRow("P01", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P02", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P11", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P12", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P13", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Among the P keys only P11 to P13 get borders; P01 to P03 have none, unlike p01 to
            // p03. P11 and P12 end their BottomBorder with 0 where p11 and p12 use 15, so all
            // three P borders match the numbers of p13.
            this.TopBorder("P11", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("P11", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("P12", 0, 5, 1, 2, KnownColor.Black);
            this.BottomBorder("P12", 0, 5, 1, 2, 0, KnownColor.Black);
            this.TopBorder("P13", 0, 5, 1, 2, KnownColor.Black);
            // After this call, x00, p00 and P00 remain with their Rtf entries alone. They have no
            // row settings or borders from this method.
            this.BottomBorder("P13", 0, 5, 1, 2, 0, KnownColor.Black);
        }
    }
}
