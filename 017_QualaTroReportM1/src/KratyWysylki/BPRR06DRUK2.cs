/*
 * Prints a monthly list of shipments, each with two sets of gross, tare and net weights, followed
 * by a totals row. A00 runs first and stops if no date was given. Otherwise it runs step 90 to
 * query the data and step 91 to draw the header, then resets the row counter and running totals.
 * A01 prints one numbered row and adds it to the totals, and A02 prints those totals. Init sets
 * the nine-column layout that every row type uses.
 */
using QualaTro.Algor;
using System;
using System.Linq;
using System.Drawing;

namespace QualaTro.Report.M1.KratyWysylki
{
    /// <summary>
    /// Shares state through inherited fields: T holds the requested date, TData its year and month,
    /// t the values A01 prints, t2 the running totals and lp the row counter.
    /// </summary>
    public class BPRR06DRUK2 : ReportBase
    {
        public void A90()
        {
            // Splits the date in T[0] into year and month as smallint; after ReadSelect, TData[0]
            // is the year and TData[1] the month, which A91 uses for the title.
            s0 = @"select extract('year' from :_data::date)::int2, extract('month' from :_data::date)::int2";
            dynamic o = s0;
            SqlSetCommand(o);
            SqlAddParameterT<DateTime>("_data", T[0]);
            SqlOpenQuery();
            TData = ReadSelect();

            // Selects the eight printed values for shipments in the same year and month as :_data
            // whose ocynkownia flag is false, ordered by lporz. Each net value is gross minus
            // tare, and coalesce wraps the whole difference, so a null in either weight gives 0:
            // gross 120 and tare 20 give 100, gross 120 and a null tare give 0.
            s1 = @"
            	SELECT to_char(datawys,'DD.mm.YYYY'),
            		  skrot,
            		  coalesce(w_b_kmk,0),
            		  coalesce(w_t_kmk,0),
            		  coalesce(w_b_kmk-w_t_kmk,0),
            		  coalesce(w_b_odb,0),
            		  coalesce(w_t_odb,0),
            		  coalesce(w_b_odb-w_t_odb,0)
            	FROM kraty.kr_wysylki w
            	LEFT JOIN kontr k on k.id = w.id_kontr
            	WHERE (extract('year' from datawys)::int2,extract('month' from datawys)::int2) =
               		 (extract('year' from :_data::date)::int2,extract('month' from :_data::date)::int2)
            		 and ocynkownia = false
            	ORDER BY lporz
                     ";
            // The second command is given the same date parameter as the first.
            o = s1;
            SqlSetCommand(o);
            SqlAddParameterT<DateTime>("_data", T[0]);
            // The result is opened but not read into a variable here; A01 reads its eight columns
            // through t by index 0 to 7, in the select order above.
            SqlOpenQuery();
        } // A90
        public void A91()  // A: NAGLOWEKKRA
        {
            RunAlgor("NAGLOWEKKRA");
            // Month comes before year in the call because TData holds the year at index 0 and the
            // month at index 1.
            tytul = "Wysyłki " + MiesiacRok(TData[1], TData[0]);
            // Centres the title within a width of 210. ToInt makes the difference an integer, and
            // dividing by 2.0 keeps any half: a text width of 71 gives x = 69.5.
            x = (210 - ToInt( LengthText(tytul, "Verdana", 16, 1) )) / 2.0;
            Draw("STR", tytul, "Verdana", 16, 1, 0, 0, 0, x, 35, 0);
            LineMove(1, 40);
            // The two header rows each pass nine cells, one for each of the nine column formats
            // Init defines for p21 and p22. The first row holds the group labels and the second
            // the Brutto, Opakowanie and Netto labels beneath them.
            DruP("p21", "Lp.", "Data", "Odbiorca", "      ", "Waga KMK  ", "     ", "      ", "Waga odbiorca", "     ");
            DruP("p22", "  ", "    ", "        ", "Brutto", "Opakowanie", "Netto", "Brutto", "Opakowanie   ", "Netto");
        } // A91
        public void A00()
        {
            // Registers the nine columns under readable names, in the same order as the column
            // formats in Init.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Data", true);
            ColumnHide("p02", "Odbiorca", true);
            ColumnHide("p03", "Waga KMK Brutto", true);
            ColumnHide("p04", "Waga KMK Opakowanie", true);
            ColumnHide("p05", "Waga KMK Netto", true);
            ColumnHide("p06", "Waga odbiorca Brutto", true);
            ColumnHide("p07", "Waga odbiorca Opakowanie", true);
            ColumnHide("p08", "Waga odbiorca Netto", true);
            T = ReadField("datawys");
            // Without a date neither query can be built, so the report produces nothing.
            if (IsEmpty(T[0]))
                return;
            // selekcja is true only while steps 90 and 91 run and is false again before any row is
            // printed.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            // The counter and totals are reset after the header, so the first row is numbered 1
            // and the totals cover only this month's rows.
            lp = 0;
            t2 = SqlZerujT(t2);
            // TOrder and TKumul are created empty and passed to SqlSorti together with the name of
            // the row array "t" that A01 and A02 read.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        } //A00
        public void A01()
        {
            // lp counts printed rows and goes in the Lp column in place of any database value.
            lp = lp + 1;
            DruP("p01", lp, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7]);
            // Adds the row into t2 entry by entry: two rows with KMK gross 120 and 80 leave t2[2]
            // at 200. A02 reads only entries 2 to 7, the six weight columns.
            t2 = TablSum(t2, t);
        } // A01
        public void A02()
        {
            // Leaves Lp and Data blank and puts the label RAZEM in the Odbiorca column, so the six
            // totals line up under their weight columns.
            DruP("p02", "", "", "RAZEM", t2[2], t2[3], t2[4], t2[5], t2[6], t2[7]);
        }// A02 
        public override void Init()
        {
            // Each row type gets nine Rtf calls, one per column from left to right, with widths 4,
            // 9, 18, 10, 9, 10, 10, 9 and 10. Any column added or removed must be matched in every
            // row type and in the DruP calls.
            Rtf("p21", "4X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "4X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "18X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 uses the same widths as the header rows but in red.
            Rtf("p00", "4X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "18X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // Data rows show Lp with a digit mask, date and Odbiorca as text, and the six weights
            // in CourierNew with two decimals. Here the Odbiorca column uses 17Z where the other
            // rows use 18X.
            Rtf("p01", "####", Fonts.Tahoma10, Alignment.Right|Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17Z", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The totals row centres the RAZEM label in the Odbiorca column and uses the same
            // numeric mask as p01.
            Rtf("p02", "####", Fonts.Tahoma10, Alignment.Right | Alignment.Margin, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Tahoma10, Alignment.Center | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right | Alignment.Margin, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page size, margins and scale are set once here, before the per-row formats that
            // follow.
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("p02", false);

            // The two header rows and the two body rows are given separate FormatRow values; the
            // second argument is 2 and 4 for the headers and 1 for the body rows.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            // The p22 top border call starts at 3, whereas the other rows start at 0.
            TopBorder("p21", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("p22", 3, 9, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 9, 1, 2, 0, KnownColor.Black);

            TopBorder("p01", 0, 9, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 9, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 9, 1, 3, KnownColor.Black);
            // The p02 bottom border call starts at 2, whereas p01 starts at 0.
            BottomBorder("p02", 2, 9, 1, 3, 0, KnownColor.Black);
        } // Init
    } // BPRR06DRUK2
} // QualaTro.Report.M1.KratyWysylki
