/*
 * Prints a shift calendar as a table with one row per record. A00 is the driving routine. It
 * registers the hideable columns, calls A90 to open the query, passes A91 to Header, and sorts the
 * result into t. A01 prints each record as a p01 row from t, and A91 prints the title and the two
 * heading rows. Init defines the cell layout of every row style these routines print.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSlowniki
{
    // Deklaracja wydruku BHS04DRU
    public class BHS04DRU : ReportBase
    {
        /// <summary>
        /// Stores the query text in the shared field s1, then opens it; A00 calls this before
        /// SqlSorti, so the data exists when sorting starts.
        /// </summary>
        public void A90()
        {
            // Eleven columns come back in a fixed order that A01 depends on. The FROM clause holds
            // the token :select rather than a table name, and ORDER BY kodskl returns rows by
            // code.
            s1 = @" SELECT kodskl,
            			   zmiana,
            			   start_godz,
            			   start_min,
            			   praca_godz,
            			   praca_min,
            			   noc_godz,
            			   noc_min,
            			   nazskl,
            			   status,
            			   rok
                    FROM :select
                    ORDER BY kodskl";
            // The command has to be set before SqlOpenQuery runs, because the query is opened from
            // it.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Heading routine: sets the page and selection flags, builds the title, runs NAGLOWEK0 and
        /// then prints the two heading rows.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            // The title is the fixed text followed by the HS04_rok tool strip value. In C# a null
            // value concatenates as nothing, so the title would then be the fixed text alone.
            raport_nazwa = @"Kalendarz zmianowy na rok " + GetToolStripValue("HS04", "HS04_rok");
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor(@"NAGLOWEK0", 0);
            // The p21 and p22 arrays form one two-line heading. Element 0 names the row style, and
            // the other ten texts fill the ten cells Init defines for that row. The empty strings
            // sit in the minute cells, so each heading stands over its hour and minute pair.
            DruP(
            new string[]
            {
                @"p21",
                @"Kod",
                @"Zmiana",
                @"Godz ",
                @"",
                @"Il.       ",
                @"",
                @"Nocki     ",
                @"",
                @"Informacje",
                @"Status"
            });
            DruP(
            new string[]
            {
                @"p22",
                @"   ",
                @"      ",
                @"rozp.",
                @"",
                @"godz. min.",
                @"",
                @"godz. min.",
                @"",
                @"          ",
                @"kodu  "
            });
        }

        // AUTOMATYCZNE SORTOWANIE
        public void A00()
        {
            // Each ColumnHide registers column ids with a label for hiding. Ids p02 to p07 are
            // given in pairs, so an hour cell and its minute cell are hidden together.
            ColumnHide(@"p00", @"Kod", true);
            ColumnHide(@"p01", @"Zmiana", true);
            ColumnHide(@"p02,p03", @"Godzina rozpoczęcia", true);
            ColumnHide(@"p04,p05", @"Ilość - godz min", true);
            ColumnHide(@"p06,p07", @"Nocki - godz min", true);
            ColumnHide(@"p08", @"Informacje", true);
            ColumnHide(@"p09", @"Status kodu", true);
            // The report name is set before Header receives it, and A90 runs before SqlSorti so
            // the query is already open.
            raport = @"BHS04DRU";
            A90();
            Header(raport, 91);
            // TOrder and TKumul are each one-element tables holding 0. SqlSorti fills t, the same
            // array A01 reads.
            TOrder = Tabl
    (
    new object[]
            {
                0
            });
            TKumul = Tabl
    (
    new object[]
            {
                0
            });
            SqlSorti(@"t", TOrder, TKumul);
        }

        /// <summary>
        /// Prints one data row. t[0] to t[9] follow the select list from kodskl through status;
        /// rok, the eleventh column, is not among the values passed.
        /// </summary>
        public void A01()
        {
            DruP
            (@"p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
        }

        /// <summary>
        /// Defines ten cells for each row style, in the order of the values DruP receives. p21 and
        /// p22 are the navy heading rows, p00 is drawn in red and p01 is the black data row. Row
        /// height and borders are set afterwards.
        /// </summary>
        public override void Init()
        {
            Rtf(@"p21", @"6X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"6X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"8X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"8X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"8X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"46X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p21", @"6X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // The p22 widths match p21 cell for cell, so the two heading lines stay in the same
            // columns.
            Rtf(@"p22", @"6X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"6X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"8X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"8X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"8X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"46X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p22", @"6X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf(@"p00", @"6X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"6X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"4X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"4X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"4X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"4X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"4X", Fonts.CourierNew9, Alignment.Centre, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"4X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"46X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf(@"p00", @"6X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // In the data row the Zmiana cell uses NoWrap. The three hour cells are 3X and
            // right-aligned, and each minute cell takes a format pattern in place of a width, so
            // hour and minute print side by side under one heading.
            Rtf(@"p01", @"6X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"6X", Fonts.CourierNew9, Alignment.NoWrap, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"3X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"{####: 00}", Fonts.CourierNew9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"3X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"{##00}", Fonts.CourierNew9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"3X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"{##00}", Fonts.CourierNew9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"46X", Fonts.CourierNew9, Alignment.Centre, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"6X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // FormatRow, TopBorder and BottomBorder are applied per row style, with the same
            // border arguments for p01, p21 and p22. Only the first numeric FormatRow argument
            // differs between the three rows.
            FormatRow(@"p01", 4, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"p01", 0, 10, 0, 0, KnownColor.Black);
            BottomBorder(@"p01", 0, 10, 0, 0, 0, KnownColor.Black);
            FormatRow(@"p21", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"p21", 0, 10, 0, 0, KnownColor.Black);
            BottomBorder(@"p21", 0, 10, 0, 0, 0, KnownColor.Black);
            FormatRow(@"p22", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder(@"p22", 0, 10, 0, 0, KnownColor.Black);
            BottomBorder(@"p22", 0, 10, 0, 0, 0, KnownColor.Black);
        }
    }
}
