/*
 * Sets up the column and row layout of a report by calling inherited ReportBase helpers with fixed
 * values. Nine row keys each receive six Rtf column definitions in sequence, each with a size or
 * format string, a font, an alignment, a boolean flag and three colours. After all keys have their
 * columns, the method makes page-level calls and then adds separator, row-format and border
 * settings for six keys: p21, p22, p01, P01, p02 and d01. Keys p00, P00 and d00 get column
 * definitions only, so changing their look means editing their Rtf lines.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR02DRUO : ReportBase
    {
        /// <summary>
        /// Nothing in this method branches or reads state, so the layout is the same every time it
        /// runs. Each key must keep exactly six Rtf calls, matching the six calls every other key
        /// has here.
        /// </summary>
        public override void Init()
        {
            // The six p21 calls match the six p22 calls argument for argument. The two keys differ
            // only in the FormatRow and TopBorder values further down.
            Rtf("p21", "5X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p21", "40X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // In both p21 and p22 only this sixth column passes true for the boolean flag; the
            // other five pass false.
            Rtf("p21", "20X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p22", "5X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p22", "40X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p22", "20X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // The header-style keys p00 and P00 use red for the first two colours and pass true
            // for the flag in all six columns. Only the fourth column is right-aligned; the rest
            // are left-aligned.
            Rtf("p00", "5X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "40X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "20X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // P00 is passed as a separate string from p00. Its columns match p00 except that the
            // first one uses 6X instead of 5X, the same first-column string used by p01, P01 and
            // p02.
            Rtf("P00", "6X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "40X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "20X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // This second-column string is 40Y, while P01 and every other key use 40X here. This
            // is the only difference between the Rtf calls of p01 and P01.
            Rtf("p01", "40Y", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // The fourth and fifth columns take the numeric pattern with Alignment.Math. The
            // fourth uses CourierNew9 and the fifth uses Tahoma9, so the two amount columns render
            // in different fonts within the same row.
            Rtf("p01", "## ### ##0.", Fonts.CourierNew9, Alignment.Math, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p01", "## ### ##0.", Fonts.Tahoma9, Alignment.Math, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p01", "20X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("P01", "6X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "40X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("P01", "10X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.CourierNew9, Alignment.Math, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.Tahoma9, Alignment.Math, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("P01", "20X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // The first p02 column uses Alignment.Math with a plain width string, unlike the Left
            // alignment p01 and P01 use for their first column.
            Rtf("p02", "6X", Fonts.Tahoma9, Alignment.Math, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "40X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // In p02 the third and fifth columns use Tahoma9Bold, so those cells appear bold while
            // the other four use regular Tahoma9.
            Rtf("p02", "10X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.Math, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9Bold, Alignment.Math, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p02", "20X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // The d00 and d01 keys use a different set of six width strings (7X, 5X, 7X, 12X, 7X,
            // 8X) and 11-point Tahoma instead of the 9-point fonts used by the p keys.
            Rtf("d00", "7X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("d00", "5X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("d00", "7X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("d00", "12X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("d00", "7X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("d00", "8X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // For d01 the first and fourth columns use Tahoma11Bold, matching the positions of the
            // two 12X and first 7X strings in the d00 layout above.
            Rtf("d01", "7X", Fonts.Tahoma11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("d01", "5X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("d01", "7X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("d01", "12X", Fonts.Tahoma11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("d01", "7X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("d01", "8X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // These page-level calls take only numbers and come after every column definition but
            // before any per-key row settings.
            Rozmiar(0, 0);
            MarginesInit(2, 2, 2, 2);
            Skala(100, 100);
            // Each key that later gets FormatRow and borders also passes false here first, p21 and
            // p22 being the exception.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("P01", false);
            SeparatorBeforeFirstColumn("p02", false);
            // All five calls share their other arguments and differ only in the second value: 4
            // for p21, 1 for p22 and p01, 0 for P01, and 2 for p02.
            FormatRow("p21", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // The p21 and p22 bottom borders are identical. Their top borders differ only in the
            // third argument, 6 against 10.
            TopBorder("p21", 0, 6, 1, 3, KnownColor.Black);
            BottomBorder("p21", 0, 6, 1, 3, 0, KnownColor.Black);
            TopBorder("p22", 0, 10, 1, 3, KnownColor.Black);
            BottomBorder("p22", 0, 6, 1, 3, 0, KnownColor.Black);
            // The p01 and P01 borders use zero for both leading arguments, unlike the p21, p22 and
            // p02 borders.
            TopBorder("p01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 0, 1, 3, 0, KnownColor.Black);
            TopBorder("P01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("P01", 0, 0, 1, 3, 0, KnownColor.Black);
            // p02 is the only key whose TopBorder first argument is non-zero (2). Its bottom
            // border keeps 0 there, while both its borders share 5 as the second argument.
            TopBorder("p02", 2, 5, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 3, 0, KnownColor.Black);
            // d01 repeats the separator, row-format and border sequence. Its FormatRow is the only
            // one with 4 instead of 0 in the fourth argument, and its borders use the same zero
            // values as p01 and P01.
            SeparatorBeforeFirstColumn("d01", false);
            FormatRow("d01", 1, 0, 4, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("d01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("d01", 0, 0, 1, 3, 0, KnownColor.Black);
        }
    }
}
