/*
 * Defines this report's row templates inside its Init override, in two passes. The first pass
 * calls Rtf once per column for each row key: nine calls for every key starting with p or P, and
 * seven for every key starting with s. Each call passes a spec string, a font, an alignment, a
 * flag and three colours, and Orientacja(true) follows the last of them. The second pass addresses
 * some of those keys again by name with SeparatorBeforeFirstColumn, FormatRow, TopBorder and
 * BottomBorder. A key used there must therefore match a key from the first pass exactly, including
 * its case.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgInw
{
    public partial class MI04DRU01 : ReportBase
    {
        /// <summary>
        /// Consists only of calls to ReportBase members with literal arguments and reads no data.
        /// Each row key appears in many calls across both regions, so renaming a row means changing
        /// every call that carries that key.
        /// </summary>
        public override void Init()
        {
            #region definicje wierszy

            // The p00 block has all nine columns right-aligned with the flag set and the Red, Red,
            // White colour triple. p00 and P00 are the only p keys with red as their first two
            // colours, and neither key is passed to any call in the settings region below.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "42X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // P00 is a separate key from p00 because the two differ in case, yet its nine calls
            // repeat the p00 arguments exactly. A change to one block is not carried over to the
            // other, so edit both if they are to stay alike.
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "42X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 and p02 share one column list: the same spec strings as p00, all right-aligned
            // with the flag set, but with the black triple. In the settings region they differ
            // only in the first number given to FormatRow, which is 2 for p01 and 1 for p02.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "42X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "42X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // From p03 on, the four leading columns are left-aligned and the five trailing ones
            // carry numeric format strings and are centred. Each p key still gets nine calls, with
            // specs in the same order as p00.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This spec reads 42Y, where P03 and every other p key read 42X in the third column.
            // It is the only difference between the p03 and P03 column lists, so keep it when
            // copying one block into the other.
            Rtf("p03", "42Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first numeric column's spec is wrapped in braces and has three
            // semicolon-separated sections: a positive pattern, a negative one with a leading
            // minus, and a third that is a single space. The next four columns use a
            // single-section pattern without braces that ends in an extra # after the four decimal
            // zeros. Every key from p03 to p08, P03 included, repeats this same pairing.
            Rtf("p03", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 differs from p03 in this region only by its key; the FormatRow, TopBorder and
            // BottomBorder arguments given to P03 below match those given to p03.
            Rtf("P03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "42X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04, p05 and p06 clear the flag on their four leading text columns but keep it set
            // on the five numeric ones. Their column lists are identical, so these three keys
            // differ only in the FormatRow first number below: 1, 0 and 1.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Among the text columns, p07 and p08 set the flag on the first one only, unlike p04
            // to p06, whose text columns all have it cleared. Their numeric columns match those of
            // p03 through p06.
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The s rows use Arial9 rather than Arial8 and seven columns rather than nine. Their
            // first column is right-aligned, the rest are left-aligned, and the flag is cleared
            // throughout. s00 takes the red triple used by p00 and P00.
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // 19X here is the only spec where the s00 and s01 column lists differ; s01 has 34X in
            // its fifth column.
            Rtf("s00", "19X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // s01 uses the black triple. Apart from its fifth spec and its colours, its calls
            // repeat those of s00 argument for argument.
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Orientacja(true) is called once, after every Rtf call and before any row setting. It
            // takes no row key, so its arguments tie it to no single template.
            Orientacja(true);

            #endregion

            #region ustawienia wierszy

            // Only p07, p08, s00 and s01 are passed to SeparatorBeforeFirstColumn, each with
            // false; no other key appears in such a call.
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            
            // Every FormatRow call for a p key passes 0, 0, 2, 2 after its first number, followed
            // by CourierNew11 and Black. The first number varies: 2 for p01 and p07, 1 for p02,
            // p04, p06 and p08, and 0 for p03, P03 and p05. The font here differs from the Arial8
            // passed for the same key's columns in Rtf.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            // For each key, TopBorder and BottomBorder take the same first four numbers, and
            // BottomBorder adds a trailing 0. The second number is 9 for every key, equal to the
            // count of Rtf calls each p key received. Check these values whenever columns are
            // added to or removed from a p row.
            TopBorder("p01", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 2, 2, 0, KnownColor.Black);
            
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p02", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 9, 2, 2, 0, KnownColor.Black);
            
            // From p03 through p08, P03 included, the third border number is 0, while p01 and p02
            // use 2; the fourth number is 2 for every key.
            FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p03", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 9, 0, 2, 0, KnownColor.Black);
            
            FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("P03", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 9, 0, 2, 0, KnownColor.Black);
            
            // p04 and p06 share p02's FormatRow first number of 1 but take the border numbers used
            // by p03, so a change to one of these groups does not carry over to the other.
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p04", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 9, 0, 2, 0, KnownColor.Black);
     
            FormatRow("p05", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p05", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p05", 0, 9, 0, 2, 0, KnownColor.Black);
            
            FormatRow("p06", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p06", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p06", 0, 9, 0, 2, 0, KnownColor.Black);
            
            // p07 and p08 are the only keys whose border calls start at 1 rather than 0. They are
            // also the same two p keys whose separator before the first column was switched off
            // above.
            FormatRow("p07", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p07", 1, 9, 0, 2, KnownColor.Black);
            BottomBorder("p07", 1, 9, 0, 2, 0, KnownColor.Black);
            
            FormatRow("p08", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p08", 1, 9, 0, 2, KnownColor.Black);
            BottomBorder("p08", 1, 9, 0, 2, 0, KnownColor.Black);

            // s00 and s01 have their separator switched off like p07 and p08, but no TopBorder or
            // BottomBorder call names either of them.
            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);

            // s01 is the only s key given a FormatRow call, with 0 and 6 in the last two number
            // slots where every p key has 2 and 2. No FormatRow call names s00.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew11, KnownColor.Black);
            
            #endregion
        }
    }
}
