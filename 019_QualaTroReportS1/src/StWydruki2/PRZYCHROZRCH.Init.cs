/*
 * Builds the whole layout of this report in one pass, as a fixed list of calls on inherited
 * ReportBase methods with only literal arguments. Rtf is called first, in runs of consecutive
 * calls that share a row key: x00 to x04 use CourierNew10 in DarkSlateGray, and the p keys use
 * Arial fonts in Black, DarkBlue or Brown. Two page-level calls follow. Then FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn refer back to those keys. The keys are plain
 * strings, so the compiler cannot check that a key used here matches a key passed to Rtf.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2 {
    public partial class PRZYCHROZRCH : ReportBase {

        public override void Init() {

            // In every Rtf call in this method the first two colours are the same and the third is
            // White. The x00 run has three entries, with patterns 37X, 5X and 34X, all LEFT.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "34X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 repeats the x00 patterns and font, changing only the alignment to CENTER for all
            // three entries.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "34X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments across the three entries (RIGHT, CENTER, LEFT). x03 below
            // differs from it only in its last entry, which is RIGHT.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "34X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "34X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x run whose flag argument is false. It is also the x row that later
            // gets SeparatorBeforeFirstColumn and a bottom border.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "34X", Fonts.CourierNew10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 has seven entries whose pattern sequence (14, 24, 9, 15, 13, 12, 12) differs
            // from the one p01 and p02 share. No FormatRow or border call in this method names
            // p00, and none names x00.
            Rtf("p00", "14X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "24X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p02 use the same seven patterns (19, 6, 11, 10, 14, 15, 6), all Arial8 with
            // the flag true.
            Rtf("p01", "19X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only entry in which p02 differs from p01: LEFT here, against CENTER at
            // the same position in p01.
            Rtf("p02", "10X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 mixes fonts. Its first and last entries use Arial7, and only the last one has
            // the flag set to true.
            Rtf("p03", "11X", Fonts.Arial7, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "23Z", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The pattern string "Add.MM.yyyy" is passed through exactly as written, here and in
            // p13.
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Z", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two p03 patterns are identical in their first two semicolon-separated sections
            // and differ only in the third, which is " 0.00" here and "0.00 " on the next line.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; 0.00}", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14Z", Fonts.Arial7, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 follows the same seven-entry shape as p03, but its patterns at positions two and
            // seven are 25Z and 13Z, and its first entry is Arial8.
            Rtf("p04", "11X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "25Z", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "11X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In the p04 patterns the third section is a single space, whereas the p03 patterns
            // end with " 0.00" or "0.00 ".
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13Z", Fonts.Arial7, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The p07 run is declared before p05 but has exactly the same arguments entry for
            // entry, so changing one without the other makes the two rows diverge.
            Rtf("p07", "19X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // default(Alignment) is the enum member whose value is zero. Renumbering the Alignment
            // enum would move these entries, unlike entries that name a member explicitly.
            Rtf("p07", "5X", Fonts.Arial8, default(Alignment), false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p07", "11X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p07", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "5X", Fonts.Arial8, default(Alignment), false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p06 has the same shape as p05 and p07, except that its first entry is 18X with
            // default alignment rather than 19X RIGHT, and every entry uses Brown.
            Rtf("p06", "18X", Fonts.Arial8, default(Alignment), false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p06", "5X", Fonts.Arial8, default(Alignment), false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p06", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            // p13 has the same arguments as p03 line for line. The only difference is that the
            // patterns ending in Z there (23Z, 22Z, 14Z) end in X here.
            Rtf("p13", "11X", Fonts.Arial7, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "23X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "Add.MM.yyyy", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "22X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; 0.00}", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00;0.00 }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "14X", Fonts.Arial7, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p14 mirrors p04 in the same way: 25Z becomes 25X and 13Z becomes 13X, and every
            // other argument is the same.
            Rtf("p14", "11X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "25X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "11X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "10X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "13X", Fonts.Arial7, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two calls take only numbers and no row key. They are placed after every Rtf
            // run and before the per-row calls.
            MarginesInit(0, 5, 0, 0);
            Skala(100, 100);
            // Exactly four keys are passed to SeparatorBeforeFirstColumn, always with false: x04
            // here and p05, p06 and p07 below. The trailing comments only repeat the key.
            SeparatorBeforeFirstColumn("x04", false); //x04
            // x01 gets distinct first, fourth and fifth values (4, 4, 2). x02 and x03 get 0 in
            // those places, and x04 gets 1, 0 and 2. The third value, 5, is the same for all four
            // x rows.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x row given a top border. Its bottom border uses the same arguments
            // that x04 receives below.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p05", false); //p05
            SeparatorBeforeFirstColumn("p06", false); //p06
            SeparatorBeforeFirstColumn("p07", false); //p07
            // Every p row gets CourierNew12 and Black here, whatever Arial font and colour its Rtf
            // entries use. p01 and p02 differ from the rest in their first and last three numbers.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p13", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p14", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01 and p02 receive identical top and bottom borders (0, 7, 1, 3). That fourth value
            // is 3, where every later p row uses 2.
            TopBorder("p01", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 7, 1, 3, 0, KnownColor.Black);
            // p03 and p04 form a bracketed pair: the top of p03 and the bottom of p04 carry 7 in
            // the second argument, while the inner edges carry 0.
            TopBorder("p03", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p03", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("p04", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p04", 0, 7, 1, 2, 0, KnownColor.Black);
            // p05 and p06 get 0 in the second argument on both edges, unlike the outer edges of
            // the p03/p04 pair.
            TopBorder("p05", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p05", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("p06", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p06", 0, 0, 1, 2, 0, KnownColor.Black);
            // p07 is the only row whose border calls start with 2 rather than 0, on both its top
            // and bottom edges.
            TopBorder("p07", 2, 7, 1, 2, KnownColor.Black);
            BottomBorder("p07", 2, 7, 1, 2, 0, KnownColor.Black);
            // p13 and p14 repeat the bracketed border pattern of p03 and p04, just as their Rtf
            // runs repeat those rows.
            TopBorder("p13", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p13", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("p14", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p14", 0, 7, 1, 2, 0, KnownColor.Black);




        }

    }
}
