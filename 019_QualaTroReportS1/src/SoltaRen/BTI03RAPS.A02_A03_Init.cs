/*
 * Registers the row formats of a report and defines two methods that output a labeled row, all
 * through calls inherited from ReportBase. Init registers entries with Rtf under keys x00–x04
 * (three each, CourierNew10 with DarkSlateGray and White) and p00–p06 (seven each, Arial fonts).
 * It then sets margins, separators, row formats and top and bottom borders for most of those keys.
 * A02 and A03 each fill the tp field with Tabl and pass it by name to DTVDru with the p04 key and
 * a label. They then call DTVRemove with that same label.
 */
namespace QualaTro.Report.S1.SoltaRen
{
    using System.Drawing;
    using QualaTro.Algor;

    public partial class BTI03RAPS : ReportBase
    {
        /// <summary>
        /// Outputs the "SUMA" row. Unlike A03, it ends by setting lp to 1.
        /// </summary>
        public void A02()
        {
            // Tabl gets seven values, the same count as the entries Init registers under p04. The
            // two -1 values sit in the first and third positions.
            this.tp = this.Tabl(-1, 1, -1, 2, 3, 4, 5);
            // The third argument is the name of the field assigned just above, so tp has to be set
            // before this call.
            this.DTVDru("SUMA", "p04", "tp");
            // Passes the same label as the DTVDru call above; renaming one without the other
            // breaks the pair.
            this.DTVRemove("SUMA");
            // Only A02 sets lp; A03 leaves it unchanged.
            this.lp = 1;
        }

        /// <summary>
        /// Runs the same steps as A02 with the label "RAZEM", but does not touch lp.
        /// </summary>
        public void A03()
        {
            this.tp = this.Tabl(-1, 1, -1, 2, 3, 4, 5);
            // Uses the same p04 key and field name as A02, so the two methods differ only in the
            // label and the lp assignment.
            this.DTVDru("RAZEM", "p04", "tp");
            this.DTVRemove("RAZEM");
        }

        /// <summary>
        /// Overrides ReportBase.Init. It registers the format keys that A02, A03 and the border
        /// calls further down refer to.
        /// </summary>
        public override void Init()
        {
            //  formaty dla wiersza tytusowego
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Every x key uses the spec triple 37X, 5X, 34X, which adds up to 76. Only alignment
            // and the fifth argument change from key to key.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // In x02 and x03 the first entry uses Alignment.Auto, whereas x00 centers all three
            // entries and x01 right-aligns all three.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Auto, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Auto, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Auto, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only title key whose three entries all pass false as the fifth argument.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Auto, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            //  formaty dla wierszy tabeli
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses its own set of specs (4, 16, 33, 13, 8, 14, 8, totalling 96), unlike the
            // other p keys.
            Rtf("p00", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 and p02 share seven specs (3, 12, 26, 12, 8, 13, 7, totalling 81). p01 passes
            // false as the fifth argument for its fourth and sixth entries, while p02 passes true
            // everywhere.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "26X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 keeps the first two specs and uses 33Z as its third. Its last four entries take
            // a numeric format string instead of a spec such as 12X.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "33Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The format string has three sections separated by semicolons, and here the last one
            // is a single space. The p06 version of the string leaves that last section empty.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 is the key used by A02 and A03, and it is the only key that sets Arial8Bold on
            // every entry. After a 26X third entry, it repeats the four numeric entries of p03.
            Rtf("p04", "3X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "26X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Auto, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 switches the second spec to 11X and puts its 26X, 12X and 13X entries in
            // Arial8Bold. Every fifth argument is false.
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "26X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "12X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "26X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 keeps p05's first three entries. At the fourth and sixth positions, where p05
            // has 12X and 13X, it uses numeric formats in Arial9.
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial9, Alignment.Auto, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial9, Alignment.Auto, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Called after all Rtf registrations and before any separator, row or border setting.
            MarginesInit(0, 5, 0, 5);

            //  obramowania wiersza tytulowego
            SeparatorBeforeFirstColumn("x04", false);

            // x01's fourth and fifth FormatRow values (4 and 2) reappear as the fourth argument of
            // TopBorder and BottomBorder below, so keep them in step when changing either.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The second argument 3 equals the number of entries each x key registers.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 get 0 in every position except the third, and they receive no border
            // calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 repeats x01's bottom border exactly, and again FormatRow's fifth value, 2,
            // reappears as the fourth border argument.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            //  obramowania wierszy tabeli
            SeparatorBeforeFirstColumn("p05", false);
            // Together with p05 just above and x04 earlier, these are the only keys passed to
            // SeparatorBeforeFirstColumn, each with false.
            SeparatorBeforeFirstColumn("p06", false);

            // All p rows pass CourierNew12 and Black here, even though their Rtf entries use Arial
            // fonts. The first value differs per key: 2, 1, 4, 4, 0, 0.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            // p04, p05 and p06 pass 5 in the last two positions, where p01–p03 pass 3. Their
            // border calls below repeat that value as the fourth argument.
            FormatRow("p04", 4, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p05", 0, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p06", 0, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);

            // The second argument 7 equals the entry count of each p key.
            TopBorder("p01", 0, 7, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 7, 2, 3, 0, KnownColor.Black);

            TopBorder("p02", 0, 7, 2, 3, KnownColor.Black);
            BottomBorder("p02", 0, 7, 2, 3, 0, KnownColor.Black);

            // From p03 on, the third argument drops from 2 to 1.
            TopBorder("p03", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("p03", 0, 7, 1, 3, 0, KnownColor.Black);

            TopBorder("p04", 0, 7, 1, 5, KnownColor.Black);
            BottomBorder("p04", 0, 7, 1, 5, 0, KnownColor.Black);

            // p05 and p06 pass 0 as the second argument instead of the 7 used for p01–p04. p00 and
            // x00 get no FormatRow or border call at all.
            TopBorder("p05", 0, 0, 1, 5, KnownColor.Black);
            BottomBorder("p05", 0, 0, 1, 5, 0, KnownColor.Black);

            TopBorder("p06", 0, 0, 1, 5, KnownColor.Black);
            BottomBorder("p06", 0, 0, 1, 5, 0, KnownColor.Black);
        }
    }
}
