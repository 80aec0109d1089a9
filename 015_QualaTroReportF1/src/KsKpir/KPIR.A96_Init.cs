/*
 * Sets up the layout of a tabular report. Init passes the "e10" entries and page settings, and A96
 * builds row templates under keys such as p00, p01 and p30. A96 then applies row formats, borders
 * and per-column fonts, and calls GetReportV last. The TBR[0] flag picks one of two header
 * variants, sets the shared nr_kol field, and in the false case hides columns 15 and 16 of the p
 * and P rows. Template strings are pieces separated by | or !, each led by a digit, and amount
 * pieces embed .NET custom numeric formats.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKpir
{
    public partial class KPIR : Eden.Algor.ReportBase
    {
        /// <summary>
        /// Builds every row template for the report, then formats it; the shared rtf1 field is
        /// overwritten here with the header text.
        /// </summary>
        public void A96()
        {
            // Both branches build an 18-piece header: six leading pieces, eight pieces from the
            // loop and four trailing ones. That count matches the columns 0 to 17 styled by the
            // font loop below.
            if (TBR[0])
            {
                {

                    rtf1 = "|4XXXX|4XXXXXXXXX|4XXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXX!";

                    for (int i = 0; i < 8; i++)
                        rtf1 += "4XXXXXXXXX|";

                    rtf1 += "4XXXXX|4XXXXXXXXXXXXX|4XXXXXXXXXX|5XXXXXXXXXX|";

                    // Lowercase and uppercase keys are distinct, so the same header string is
                    // passed once for p00 and once for P00.
                    this.Rtf("p00", rtf1);
                    this.Rtf("P00", rtf1);

                    // The column count is kept as the string "17" rather than a number.
                    nr_kol = "17";
                }
            }
            else
            {
                {

                    // This variant uses wider pieces, for example 16 X's instead of 14 in the
                    // third piece and 11 instead of 9 in each looped piece.
                    rtf1 = "|4XXXX|4XXXXXXXXX|4XXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXXXXX|4XXXXXXXXXXXXXXXX!";

                    for (int i = 0; i < 8; i++)
                        rtf1 += "4XXXXXXXXXXX|";

                    rtf1 += "4XXXXX|5XXXXXXXXXXXXX|4XXXXXXXXX|5XXXXXXXXXX|";

                    this.Rtf("p00", rtf1);
                    this.Rtf("P00", rtf1);
                    // Columns 15 and 16 are hidden in both the p and P rows, so both key cases
                    // need their own calls; nr_kol becomes "16" in this branch.
                    ColumnHide("p", 15);
                    ColumnHide("p", 16);
                    ColumnHide("P", 15);
                    ColumnHide("P", 16);
                    nr_kol = "16";
                }

            }
            // The p21, p22 and p23 rows are fixed, independent of TBR[0]; p23 uses only |
            // separators while p21 and p22 mix in !.
            this.Rtf("p21", "|5XXXX|5XXXXXXXX|5XXXXXX|5XXXXXXXXXXX!5XXXXXXXXXXXX|5XXXXXXXXXXXXXX|5XXXXXXXXXX!5XXXXXXXXXX!5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX!5XXXXXXXXXX!5XXXXXXXXXX!5XXXXXXXXXX|4XXXXXXXXXX!5XXXXXXXXXX|5XXXXXXXXXX|");
            this.Rtf("p22", "|5XXXX|5XXXXXXXX|5XXXXXX|5XXXXXXXXXXX|5XXXXXXXXXXXX|5XXXXXXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX!5XXXXXXXXXX|4XXXXXXXXXX!5XXXXXXXXXX|5XXXXXXXXXX|");
            this.Rtf("p23", "|5XXXX|5XXXXXXXX|5XXXXXX|5XXXXXXXXXXX|5XXXXXXXXXXXX|5XXXXXXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|5XXXXXXXXXX|");

            // Amount pieces use the three-section format positive;negative;zero, so zero prints as
            // a single space. For example, 1234567.891 gives "1 234 567.89" and -1234567.891 gives
            // "-1 234 567.89". The first two amount columns here allow one digit fewer than the
            // other six.
            this.Rtf("p01", "|5XXXXX|4Add.MM.yyyy|4YXXXXXXXXXXXXXX|4YXXXXXXXXXXXXXXXXXX|4YXXXXXXXXXXXXXXXXXXX|4YZZZZZZZZZZZZZZZZZ|6{##### ### ##0.00;-##### ### ##0.00; }|6{##### ### ##0.00;-##### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|5XXXXXXXXXXXXXXXX|4YYYYYYYYYYYYYYYY|6{###### ### ##0.00;-###### ### ##0.00; }|5XXXXXXXXXX|");

            // The P01 template is character for character the same as p01; the two rows differ
            // only in the FormatRow and border calls below.
            this.Rtf("P01", "|5XXXXX|4Add.MM.yyyy|4YXXXXXXXXXXXXXX|4YXXXXXXXXXXXXXXXXXX|4YXXXXXXXXXXXXXXXXXXX|4YZZZZZZZZZZZZZZZZZ|6{##### ### ##0.00;-##### ### ##0.00; }|6{##### ### ##0.00;-##### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|5XXXXXXXXXXXXXXXX|4YYYYYYYYYYYYYYYY|6{###### ### ##0.00;-###### ### ##0.00; }|5XXXXXXXXXX|");
            // p02 keeps the first two pieces of p01, replaces the next ones with fixed text and
            // uses the six-# format for all eight amounts.
            this.Rtf("p02", "|5XXXXX|4Add.MM.yyyy|4XXXXXX!6XXXXXXXXXXX!4XXXXXXXXXXXX|6XXXXXXXXXXXXXX|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|6{###### ### ##0.00;-###### ### ##0.00; }|5XXXXXXXXXXXXXXXX|5XXXXXXXXXXXXXXXX|6{###### ### ##0.00;-###### ### ##0.00; }|5XXXXXXXXXX|");


            // p30 has 15 pieces with a single amount, all separated by !, unlike the 18-piece rows
            // around it.
            this.Rtf("p30", "!4XXXXX!5XXXXXXX!4XXXXXX!6XXXXXXXXXXX!4XXXXXXXXXXXX!6XXXXXXXXXXXXXX!6XXXXXXXXXXXX!4XXXXXXXXXXXX!6XXXXXXX!4XXXXXXXX!6X!6X!6XXX!6{###### ### ##0.00;-###### ### ##0.00; }!6XXXXXXXXXX!");
            this.Rtf("p31", "!4XXXXX!5XXXXXXX!4XXXXXX!6XXXXXXXXXXX!4XXXXXXXXXXXX!6XXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXXXXXXXX!5XXXXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXX!");
            this.Rtf("p32", "!4XXXXX!5XXXXXXX!4XXXXXX!6XXXXXXXXXXX!4XXXXXXXXXXXX!6XXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXXXXXXXX!5XXXXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXX!");
            this.Rtf("p35", "!4XXXXX!5XXXXXXX!4XXXXXX!6XXXXXXXXXXX!4XXXXXXXXXXXX!6XXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXXXXXXXX!5XXXXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXX!");
            this.Rtf("p36", "!4XXXXX!5XXXXXXX!4XXXXXX!6XXXXXXXXXXX!4XXXXXXXXXXXX!6XXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXXXXXXXX!5XXXXXXXXXXXXXXXX!6{###### ### ##0.00;-###### ### ##0.00; }!5XXXXXXXXXX!");

            // The first argument varies by row (0, 1, 2 or 4) while the last two are equal within
            // each call; p01 and P01 share 3, and p02 uses 4.
            this.FormatRow("p21", 2, 0, 0, 2, 2);
            this.FormatRow("p22", 0, 0, 0, 2, 2);
            this.FormatRow("p23", 4, 0, 0, 2, 2);
            this.FormatRow("p01", 1, 0, 0, 3, 3);
            this.FormatRow("P01", 0, 0, 0, 3, 3);
            this.FormatRow("p02", 1, 0, 0, 4, 4);
            this.FormatRow("p30", 0, 0, 0, 1, 1);
            this.FormatRow("p31", 2, 0, 0, 1, 1);
            this.FormatRow("p32", 4, 0, 0, 1, 1);
            this.FormatRow("p35", 2, 0, 0, 1, 1);
            this.FormatRow("p36", 1, 0, 0, 1, 1);

            // p21 gets 2 as the third top-border argument and p23 gets 2 on the bottom, where p22
            // uses 1 on both.
            this.TopBorder("p21", 0, 18, 2, 2);
            this.BottomBorder("p21", 0, 18, 1, 2, 0);
            this.TopBorder("p22", 0, 18, 1, 2);
            this.BottomBorder("p22", 0, 18, 1, 2, 0);
            this.TopBorder("p23", 0, 18, 1, 2);
            this.BottomBorder("p23", 0, 18, 2, 2, 0);

            this.TopBorder("p01", 0, 18, 0, 3);
            this.BottomBorder("p01", 0, 18, 0, 3, 0);

            // P01, p31 and p32 pass 0 as the third argument where the other rows pass 18.
            this.TopBorder("P01", 0, 0, 0, 3);
            this.BottomBorder("P01", 0, 0, 0, 3, 0);
            this.TopBorder("p02", 0, 18, 1, 2);
            this.BottomBorder("p02", 0, 18, 1, 2, 0);

            this.TopBorder("p30", 0, 18, 1, 1);
            this.BottomBorder("p30", 0, 18, 1, 1, 0);

            this.TopBorder("p31", 0, 0, 0, 1);
            this.BottomBorder("p31", 0, 0, 0, 1, 0);
            this.TopBorder("p32", 0, 0, 0, 1);
            this.BottomBorder("p32", 0, 0, 0, 1, 0);

            // p35 and p36 are the only rows whose border calls start with 4 instead of 0.
            this.TopBorder("p35", 4, 18, 0, 1);
            this.BottomBorder("p35", 4, 18, 0, 1, 0);
            this.TopBorder("p36", 4, 18, 0, 1);
            this.BottomBorder("p36", 4, 18, 0, 1, 0);







            // Every key is styled across all 18 columns, including 15 and 16 even when TBR[0] is
            // false and they are hidden.
            for (int i = 0; i < 18; i++)
            {
                this.FontColumn("p21", i, "Arial", 7, 0);
                this.FontColumn("p22", i, "Arial", 7, 0);
                this.FontColumn("p23", i, "Arial", 7, 0);
                this.FontColumn("p00", i, "Arial", 7, 0);
                this.FontColumn("P00", i, "Arial", 7, 0);
                this.FontColumn("p01", i, "Arial", 7, 0);
                this.FontColumn("P01", i, "Arial", 7, 0);
                this.FontColumn("p02", i, "Arial", 7, 0);
                this.FontColumn("p31", i, "Arial", 7, 0);
                this.FontColumn("p32", i, "Arial", 7, 0);
                // p30 is the only row set to size 10 with 1 as the last argument; all others get
                // size 7 and 0.
                this.FontColumn("p30", i, "Arial", 10, 1);
                this.FontColumn("p35", i, "Arial", 7, 0);
                this.FontColumn("p36", i, "Arial", 7, 0);
            }
            // GetReportV runs only after every template, row format, border and font above has
            // been set.
            this.GetReportV();
        }

        /// <summary>
        /// Passes the e10 entries and page settings through the base ReportBase members.
        /// </summary>
        public override void Init()
        {
            // Ten calls go to the same e10 key in this order: 1X, 6X, 12X, 71Y, then six 1X. Only
            // 6X uses Tahoma10Bold. Because the calls are written out one by one, adding or
            // dropping a line changes how many e10 entries are passed.
            this.Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "6X", Fonts.Tahoma10Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "12X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "71Y", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Margins, orientation and scale are set after the e10 entries, with a scale argument
            // pair of 100 and 85.
            this.MarginesInit(5, 5, 0, 1);
            this.Orientacja(true);
            this.Skala(100, 85);
            // The e10 key is passed false here, after all ten of its entries.
            this.SeparatorBeforeFirstColumn("e10", false);

        }
    }
}
