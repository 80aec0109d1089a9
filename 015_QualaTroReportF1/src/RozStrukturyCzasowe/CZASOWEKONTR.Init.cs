/*
 * Defines the row templates and page layout for a report built on ReportBase, all inside one Init
 * override. Each Rtf call registers a column for a named row key, with a format mask, font,
 * alignment, a flag and three colours. Calls with the same key build that row from left to right.
 * The x-keys hold three wide columns in dark slate gray. The p-keys hold a block of leading
 * description columns followed by Szer * 2 value columns. After the columns are declared, margins,
 * orientation and scale are set, and FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn adjust rows by key, each key there being one declared above.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyCzasowe
{
public partial class CZASOWEKONTR : ReportBase
    {
        /// <summary>
        /// It reads no input and returns nothing, so every call produces the same layout purely
        /// through inherited calls.
        /// </summary>
        public override void Init()
        {
            // Szer sets how many pairs of value columns each p-row gets: with 4, every loop below
            // adds 4 * 2 = 8 columns. It is also passed to FormatRow and TopBorder for x01. The
            // p-row borders use the literal 13. That equals 5 leading columns plus 8 only while
            // Szer is 4, and it does not follow a change to Szer.
            int Szer = 4;
            // x00 to x04 each take three columns with widths 37X, 5X and 43X, so they share one
            // column grid. They differ in alignment, and x04 passes false for the flag where the
            // others pass true.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            

            // p00 uses red Tahoma 8: five leading columns, then the loop adds eight value columns,
            // 13 in all.
            Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "20X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Runs Szer * 2 times; with Szer = 4 that gives 8 identical value columns.
            for (int i = 0; i < Szer * 2; i++)
            {
                Rtf("p00", "###### ###.##", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            }

            // p01 and p02 share the same widths (13X, 11X, 8X, 8X, 6X) and value mask. They differ
            // only in alignment and in the first column's flag, so they line up column for column.
            Rtf("p01", "13X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            for (int i = 0; i < Szer * 2; i++)
            {
                Rtf("p01", "#### ### ###.##", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }

            Rtf("p02", "13X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            for (int i = 0; i < Szer * 2; i++)
            {
                Rtf("p02", "#### ### ###.##", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }

            // p03 has six leading columns, one more than the other p-rows: a 14X label, a 22Z
            // field, two date-masked columns, a count and an amount. With the eight values it
            // reaches 14 columns.
            Rtf("p03", "14X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Z", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"Add.MM.yyyy", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"Add.MM.yyyy", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"#####", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braces hold three semicolon-separated sections in the style of .NET custom
            // numeric formats (positive, negative, zero). The zero section is a single space, so a
            // zero amount would print blank.
            Rtf("p03", @"{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            for (int i = 0; i < Szer * 2; i++)
            {
                // Value columns in p03, p13, p09 and p16 use this zero-blank mask. p00, p01, p02
                // and p04 use plain digit masks with no zero section.
                Rtf("p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }

            // p13 uses bold fonts only in its first two columns. Its 43Z column, two dates and an
            // eight-digit count come before the eight values, giving 13 columns.
            Rtf("p13", "13X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "43Z", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", @"Add.MM.yyyy", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", @"Add.MM.yyyy", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "########", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            for (int i = 0; i < Szer * 2; i++)
            {
                Rtf("p13", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }

            // p04 is set entirely in Tahoma 10 bold, with every column centred.
            Rtf("p04", "11X", Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "11X", Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The loop stops one short (Szer * 2 - 1 = 7) because the eighth value column is added
            // below with the flag set to true. Together they still give eight value columns and 13
            // in total.
            for (int i = 0; i < Szer * 2 - 1; i++)
            {
                Rtf("p04", "###### ### ###.##",
                    Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }
            Rtf("p04", "###### ### ###.##",
                Fonts.Tahoma10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p09 repeats p04's leading widths (11X, 11X, 8X, 8X, 8X) in Tahoma 9 bold, with the
            // flag true from the fifth column on.
            Rtf("p09", "11X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "11X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "8X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "8X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "8X", Fonts.Tahoma9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            for (int i = 0; i < Szer * 2; i++)
            {
                Rtf("p09", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }

            // p16 differs from p09 in its first width (12X), its regular weight and a false flag
            // on every column.
            Rtf("p16", "12X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "11X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "8X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "8X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "8X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            for (int i = 0; i < Szer * 2; i++)
            {
                Rtf("p16", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }


            // Page-level settings are applied once, after all columns have been declared.
            MarginesInit(1, 5, 5, 2);
            Orientacja(true);
            Skala(1, 90);
            // x04, p00 and p16 are the only keys given SeparatorBeforeFirstColumn, each with
            // false.
            SeparatorBeforeFirstColumn("x04", false);
                //x1
                FormatRow("x01", 4, 0, 5, Szer, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
                // The second and third arguments, 0 and 3, match the three columns declared for
                // every x-row, just as 0 and 13 do for the p-rows below. The top border passes
                // Szer where the bottom passes 2.
                TopBorder("x01", 0, 3, 1 , Szer, KnownColor.DarkSlateGray);
                BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
                //x2
                FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
                //x3
                FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
                //x4
                FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
                // x04 gets the same bottom border as x01 but no top border.
                BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray); 
            //p00
                SeparatorBeforeFirstColumn("p00", false);
            //p16
                SeparatorBeforeFirstColumn("p16", false);   
            //p1
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            //p2
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            //p3
            FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            //p4
            FormatRow("p04", 0, 0, 0, 6, 3, Fonts.CourierNew12, KnownColor.Black);
            //p9
            FormatRow("p09", 4, 0, 0, 8, 4, Fonts.CourierNew12, KnownColor.Black);
            //p13
            FormatRow("p13", 1, 0, 0, 6, 3, Fonts.CourierNew12, KnownColor.Black);
            //p16
            FormatRow("p16", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
                // Each p-row gets a top and bottom border pair with 0 and 13 as range arguments.
                // p03 is the only row passing 0 as the third argument.
                TopBorder("p01", 0, 13, 1, 2, KnownColor.Black );
                BottomBorder("p01", 0, 13, 1, 2, 0, KnownColor.Black);
                TopBorder("p02", 0, 13, 1, 2, KnownColor.Black);
                BottomBorder("p02", 0, 13, 1, 2, 0, KnownColor.Black);
                TopBorder("p03", 0, 13, 0, 2, KnownColor.Black);
                BottomBorder("p03", 0, 13, 0, 2, 0, KnownColor.Black);
                // The fifth argument is 6 for p04 and p13, matching their fourth FormatRow
                // argument. p09 gets 7 here against 8 in FormatRow, and the other rows use 2.
                TopBorder("p04", 0, 13, 1 , 6, KnownColor.Black);
                BottomBorder("p04", 0, 13, 1, 3, 0, KnownColor.Black);
                TopBorder("p09", 0, 13, 1, 7, KnownColor.Black);
                BottomBorder("p09", 0, 13, 1, 3, 0, KnownColor.Black);
                TopBorder("p13", 0, 13, 1, 6, KnownColor.Black);
                BottomBorder("p13", 0, 13, 1, 3, 0, KnownColor.Black);
                TopBorder("p16", 0, 13, 1, 2, KnownColor.Black);
                BottomBorder("p16", 0, 13, 1, 2, 0, KnownColor.Black);
        }
    }
}
