using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrZestawienia
{
    public partial class KADRYWYPOSAZENIEZ : ReportBase
    {
        public override void Init()
        {
            // Page header rows x00 to x04 each take three cells of widths 37X, 5X and 43X, so the
            // middle column stays a narrow gap between the two outer blocks. Keep the three widths
            // matched across all five rows, or the header columns will not line up from row to
            // row.
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.NW, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.NW, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.NW, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.N, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.N, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.N, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.S, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.N, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.NW, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.S, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.N, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.S, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            // Only row x04 passes false as the fifth argument in the page header. It is the row
            // that lines 98, 105 and 106 treat as the page footer, with its own separator and
            // bottom border.
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.S, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.NW, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.NW, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);	// naglowek strony
            // Rows p00 to p06 and n07 each declare eight cells. The first two (3X, 5X) are the
            // same in every table row, so a column change must be repeated in every row key.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.S, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// naglowek tabeli
            Rtf("p00", "5X", Fonts.Arial8, Alignment.S, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// naglowek tabeli
            // Row p00 uses different widths and red colours from the rows below it, and lines 111
            // to 138 give it no FormatRow or border call.
            Rtf("p00", "18X", Fonts.Arial8, Alignment.NW, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// kadr wyposazenie
            Rtf("p00", "14X", Fonts.Arial8, Alignment.NW, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// kadr wyposazenie
            Rtf("p00", "16X", Fonts.Arial8, Alignment.S, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// kadr wyposazenie
            Rtf("p00", "9X", Fonts.Arial8, Alignment.S, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// kadr wyposazenie
            Rtf("p00", "8X", Fonts.Arial8, Alignment.NW, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// kadr wyposazenie
            Rtf("p00", "7X", Fonts.Arial8, Alignment.NW, true, KnownColor.Red, KnownColor.Red, KnownColor.White);	// kadr wyposazenie
            Rtf("p01", "3X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            Rtf("p01", "5X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            Rtf("p01", "21X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p01", "19X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p01", "11X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p01", "11X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p01", "10X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p01", "10X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p02", "3X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            Rtf("p02", "5X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            Rtf("p02", "21X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p02", "19X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p02", "11X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p02", "11X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            // Row p02 uses the same cell widths as p01.
            Rtf("p02", "10X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p02", "10X", Fonts.Arial8, Alignment.N, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p03", "3X", Fonts.Arial8, Alignment.S, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            // From p03 on, the second cell uses Alignment.None instead of the N or S used in the
            // header rows above.
            Rtf("p03", "5X", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            // Row p03 is the only row with bold cells, and only in its third and fourth columns.
            // The widths switch to the Z kind here.
            Rtf("p03", "19Z", Fonts.Arial8Bold, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p03", "17Z", Fonts.Arial8Bold, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p03", "20Z", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p03", "12Z", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            // The last two cells of p03, p04 and p05 use the format string "Add.MM.yyyy" instead
            // of a width. A date layout change must be made in all six calls.
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p04", "3X", Fonts.Arial8, Alignment.S, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            Rtf("p04", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            // In p04, p05 and p06 the third and fourth cells keep the X widths of the header rows
            // (21X, 19X), while the fifth and sixth use Z widths.
            Rtf("p04", "21X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p04", "19X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p04", "21Z", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p04", "11Z", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p04", "Add.MM.yyyy", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p04", "Add.MM.yyyy", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p05", "3X", Fonts.Arial8, Alignment.S, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            Rtf("p05", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek tabeli
            Rtf("p05", "21X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p05", "19X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p05", "21Z", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p05", "11Z", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p05", "Add.MM.yyyy", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            Rtf("p05", "Add.MM.yyyy", Fonts.Arial8, Alignment.NW, true, KnownColor.Black, KnownColor.Black, KnownColor.White);	// kadr wyposazenie
            // Rows p06 and n07 pass false as the fifth argument for all eight cells. Rows p04 and
            // p05 pass false only for the first four.
            Rtf("p06", "3X", Fonts.Arial8, Alignment.S, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek cd. tabeli
            Rtf("p06", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek cd. tabeli
            Rtf("p06", "21X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szer. maksymalna
            Rtf("p06", "19X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szer. maksymalna
            // In p06 the last two cells return to X widths (11X, 10X) instead of the date format
            // used in p03 to p05.
            Rtf("p06", "21Z", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szer. maksymalna
            Rtf("p06", "11Z", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szkolenia od - do
            Rtf("p06", "11X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szkolenia od - do
            Rtf("p06", "10X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szkolenia od - do
            Rtf("n07", "3X", Fonts.Arial8, Alignment.S, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek cd. tabeli
            Rtf("n07", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// naglowek cd. tabeli
            Rtf("n07", "21X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szer. maksymalna
            Rtf("n07", "19X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szer. maksymalna
            // In n07 the fifth and sixth cells are 24Z and 9Z, where p06 has 21Z and 11Z. Both
            // pairs add up to 33.
            Rtf("n07", "24Z", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie
            Rtf("n07", "9Z", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szkolenia od - do
            Rtf("n07", "11X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szkolenia od - do
            Rtf("n07", "10X", Fonts.Arial8, Alignment.NW, false, KnownColor.Black, KnownColor.Black, KnownColor.White);	// dni szkolene / urlop / zwolnienie szkolenia od - do

            Rozmiar(0, 0); 	// A4
            MarginesInit(0, 5, 5, 2); 	// marginesy + odstepy
            Skala(1, 100); 	// wydruk w skali 0-drukarka, procent skali

            // Each SeparatorBeforeFirstColumn call here passes false, for the footer row x04 and,
            // at lines 108 and 109, for rows p06 and n07.
            SeparatorBeforeFirstColumn("x04", false);//stopka strony
            // Among the page header rows, only x01 and x04 have non-zero first and fifth FormatRow
            // arguments. Rows x02 and x03 set those to zero and have no borders of their own.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);	// naglowek strony
            // Rows x01 and x04 get the same bottom border arguments (0, 3, 1, 2, 0), so the header
            // block is closed the same way at both ends.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p06", false);//A4 pozioma - cdn naglowka formatki cz. 2 (linie pod naglowkami)
            SeparatorBeforeFirstColumn("n07", false);//A4 pozioma - cdn naglowka formatki cz. 2 (linie pod naglowkami)

            // Every table row here uses CourierNew12 for its row format. That differs from the
            // Arial8 or Arial8Bold given per cell above.
            FormatRow("p01", 2, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);	// naglowek tabeli
            // Row p02 differs from p01 only in its second argument, 1 instead of 2.
            FormatRow("p02", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);	// naglowek tabeli
            FormatRow("p03", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);	// kadr wyposazenie
            // Rows p04 and n07 set the second argument to 0, while p03, p05 and p06 use 2.
            FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);	// kadr wyposazenie
            FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);	// kadr wyposazenie
            FormatRow("p06", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);	// dni szkolene / urlop / zwolnienie szer. maksymalna
            FormatRow("n07", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);	// dni szkolene / urlop / zwolnienie szer. maksymalna

            // Rows p01 and p02 use border arguments 2 and 4, where rows p03 to n07 use 1 and 2.
            // This gives the table header rows heavier borders than the data rows.
            TopBorder("p01", 0, 8, 2, 4, KnownColor.Black);
            BottomBorder("p01", 0, 8, 2, 4, 0, KnownColor.Black);

            TopBorder("p02", 0, 8, 2, 4, KnownColor.Black);
            BottomBorder("p02", 0, 8, 2, 4, 0, KnownColor.Black);

            TopBorder("p03", 0, 8, 1, 2, KnownColor.Black);
            BottomBorder("p03", 0, 8, 1, 2, 0, KnownColor.Black);

            TopBorder("p04", 0, 8, 1, 2, KnownColor.Black);
            BottomBorder("p04", 0, 8, 1, 2, 0, KnownColor.Black);

            // Row p05 passes 5 as the second border argument, where p01 to p04 and p06 pass 8.
            TopBorder("p05", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p05", 0, 5, 1, 2, 0, KnownColor.Black);

            TopBorder("p06", 0, 8, 1, 2, KnownColor.Black);
            BottomBorder("p06", 0, 8, 1, 2, 0, KnownColor.Black);

            // Row n07 passes 0 as the second border argument for both its top and bottom borders.
            TopBorder("n07", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("n07", 0, 0, 1, 2, 0, KnownColor.Black);
        }
    }
}
