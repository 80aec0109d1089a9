/*
 * Builds a printed list of parcels waiting for shipment from an SQL query. Init defines the row
 * layouts: it adds twelve columns for each layout name and then sets row spacing and borders. A00
 * drives the report. It sets the column-hide options, runs the query through the algorithm
 * numbered 90, registers header number 91, clears the running totals and sorts the result table
 * "t". After that, each A01 call prints one data row and adds it into t2, and A02 prints the
 * totals row from t2. Because of that shared state, A00 has to run before the first A01, or the
 * row numbers and totals would carry over from an earlier run.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.KratyWysylki
{
    /// <summary>
    /// Report class built on ReportBase. Each numbered method (A00, A01, A02, A90, A91) is one step
    /// of the report, and lp, t, t2, TOrder and TKumul carry state between these steps.
    /// </summary>
    public class BPRP04DRUK : ReportBase
    {
        //.....................................................................
        //
        // Wydruk z listy kratek do wysyłki
        //
        public override void Init()
        {
            // Header layout "p21" and its twelve columns. The order of the Rtf calls is the column
            // order, and it lines up position by position with the twelve captions that A91 passes
            // to DruP("p21", ...). Inserting or removing a call here shifts every later caption by
            // one column.
            Rtf("p21", "3X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // -------------------------------------------------------------
            Rtf("p22", "3X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p22" repeats the p21 column specs exactly, so the second header line that A91
            // prints sits in the same columns as the first.
            Rtf("p22", "4X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "18X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            // -------------------------------------------------------------
            Rtf("p00", "3X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            // "p00" uses the same widths as the header but a red foreground and border and right
            // alignment on the first three columns. Its third column uses the format "xXX" where
            // the other layouts give a numeric width.
            Rtf("p00", "4X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "xXX", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "19X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "17X", Fonts.Tahoma10, Alignment.Left, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Red, KnownColor.Red, KnownColor.White);
            
            
            // -------------------------------------------------------------
            Rtf("P00", "3X", Fonts.Tahoma10, Alignment.Right, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            // "P00" differs from "p00" only in the case of its name. The two layout names are set
            // up as separate entries with identical column specs, each call written on a single
            // line.
            Rtf("P00", "4X", Fonts.Tahoma10, Alignment.Right, false,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "xXX", Fonts.Tahoma10, Alignment.Right, false,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Tahoma10, Alignment.Left, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Tahoma10, Alignment.Left, false,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "6X", Fonts.Tahoma10, Alignment.Left, false,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "7X", Fonts.Tahoma10, Alignment.Left, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "19X", Fonts.Tahoma10, Alignment.Left, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "17X", Fonts.Tahoma10, Alignment.Left, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Tahoma10, Alignment.Right, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Tahoma10, Alignment.Right, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Tahoma10, Alignment.Right, true,KnownColor.Red, KnownColor.Red, KnownColor.White);
            // -------------------------------------------------------------
            Rtf("p01", "3X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p01" is the data row layout used by A01. Column 0 receives lp, and columns 1 to 11
            // receive t[0]..t[10], which are the eleven fields of the A90 select in the same
            // order.
            Rtf("p01", "4X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Tahoma10, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma10, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Columns 7 and 8 of "p01" hold the parcel list and the contractor short name. They
            // use the "19Y" and "17Y" formats, whereas the header layouts use "19X" and
            // "18X"/"17X".
            Rtf("p01", "19Y", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17Y", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two date columns (requested date t[8] and confirmed date t[9]) use a date
            // pattern and the smaller Arial9 font instead of a width code with Tahoma10.
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // -------------------------------------------------------------
            Rtf("P01", "3X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P01" has the same columns as "p01" except that columns 7 and 8 use "19X" and "17X".
            // Its FormatRow call below also passes 0 where "p01" passes 1.
            Rtf("P01", "4X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Tahoma10, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "6X", Fonts.Tahoma10, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "7X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "19X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "17X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "9X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            // -------------------------------------------------------------
            Rtf("p02", "3X", Fonts.Tahoma10, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p02" is the totals row printed by A02. Column 3 carries the "RAZEM" label, and
            // columns 4–6 carry the sums of element count, parcel count and weight, matching
            // columns 4–6 of "p01".
            Rtf("p02", "4X", Fonts.Tahoma10, Alignment.Right, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma10, Alignment.Left, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Tahoma10, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma10, Alignment.Center, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Tahoma10, Alignment.Center, true,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From here on the fifth Rtf argument is false on every remaining "p02" column, while
            // "p01" passes true for its last five columns.
            Rtf("p02", "19X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Column 9 of the totals row takes the format "10X" instead of the date pattern that
            // "p01" uses in that position. A02 only ever writes an empty string there.
            Rtf("p02", "10X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Tahoma10, Alignment.Right, false,
                KnownColor.Black, KnownColor.Black, KnownColor.White);

            // ------------------------------------------------------------
            Rozmiar(0, 0);
            // Skala(100, 100) is given the same value for both arguments, and Rozmiar(0, 0) is
            // called just before it.
            Skala(100, 100);
            // The "p02" totals row gets false for SeparatorBeforeFirstColumn. No other layout is
            // given a value for this setting here.
            SeparatorBeforeFirstColumn("p02", false);
            // FormatRow settings differ only in the second argument: 2 for "p21", 0 for "P01", and
            // 1 for "p22", "p01" and "p02". The other arguments and the CourierNew12 font are the
            // same for all five layouts.
            FormatRow("p21", 2, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Each printed layout gets a top and bottom border over the range 0 to 12, which
            // matches the twelve columns defined above. "p00" and "P00" get no borders here.
            TopBorder("p21", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 12, 1, 2, 0, KnownColor.Black);

            TopBorder("p22", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 12, 1, 2, 0, KnownColor.Black);

            TopBorder("P01", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("P01", 0, 12, 1, 2, 0, KnownColor.Black);

            TopBorder("p01", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 12, 1, 2, 0, KnownColor.Black);

            TopBorder("p02", 0, 12, 1, 2, KnownColor.Black);
            // The totals row's bottom border takes 2 and 7 as its range arguments where every
            // other border call uses 0 and 12. Its top border keeps the full 0 to 12.
            BottomBorder("p02", 2, 7, 1, 2, 0, KnownColor.Black);
        }

        /// <summary>
        /// Sets the report query and opens it. The rows are returned ordered by year, register and
        /// order number, so A01 prints them in that order.
        /// </summary>
        public void A90()
        {
            // Selects eleven fields, and their positions become t[0]..t[10] in A01. The order
            // number and sub-order number are joined with a dot, so 123 and 4 become "123.4". The
            // :query token is left in the text unchanged for the calls below to handle.
            select = "\r\n" +
                     @"                   select xxx.rok_kal, xxx.rejestr, xxx.nr_zlec||'.'||xxx.nr_podzlec, xxx.ilosc_elem, xxx.ilosc_paczek, xxx.waga_paczek,
                          xxx.lista_paczek, kon.skrot, xxx.data_zadana, xxx.data_potwierdzenia, xxx.nr_zlec_obcy
                   from :query
                   left join kontr_perso k_p ON k_p.id = xxx.id_kontr_perso      AND  k_p.kp::text = 'K'::text
                   left join kontr       kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                   left join ka_perso    per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                   order by xxx.rok_kal, xxx.rejestr, xxx.nr_zlec";
            // SqlSetCommand takes the command text built above, and SqlOpenQuery(0) then opens it.
            // The text must be set before the query is opened.
            SqlSetCommand(select);
            SqlOpenQuery(0);
        }

        /// <summary>
        /// Page header step: it runs the shared "NAGLOWEKKRA" header algorithm, draws the centred
        /// title and prints the two header lines.
        /// </summary>
        public void A91()
        {
            RunAlgor("NAGLOWEKKRA", 0);
            tytul = "Paczki do wysyłki";
            // Centres the title across a width of 210. The measured text width is converted to an
            // integer first. If it measures 60, x = (210 - 60) / 2.0 = 75.
            x = (210 - ToInt(LengthText(tytul, "Verdana", 16, 1))) / 2.0;
            // Draws the title in Verdana 16 at the computed x and a vertical position of 28.
            Draw("STR", tytul, "Verdana", 16, 0, 0, 0, 0, x, 28, 0);
            // LineMove(1, 26) runs before the DruP calls so that the header lines are printed
            // below the drawn title.
            LineMove(1, 26);
            // First header line with twelve captions, in the same order as the p01 columns (Lp.,
            // year, register, order, counts, weight, list, contractor, two dates, external
            // number).
            DruP("p21", "Lp.", "Rok", "Rej.", "Zlecenie",
                "Il.", "Il.", "Waga", "Lista", "Kontrahent", "Data   ", "Data ", "Numer");
            // Second header line completes the captions started above. For example, "Il." is
            // continued by "elem." and "paczek", and "Data" by "żądana" and "potw.". Blank entries
            // leave a column empty.
            DruP("p22", "  ", "   ", "    ", "        ",
                "elem.", "paczek", "paczki", "paczek", "         ", "żądana", "potw.", "obcy ");
        }

        /// <summary>
        /// Entry step of the report. The steps below must run in this order: column options, query,
        /// header, counter reset, sort.
        /// </summary>
        public void A00()
        {
            // Declares twelve hideable columns, "p00" to "p11", with readable labels. Every column
            // except "Numer obcy" is passed true.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Rok", true);
            ColumnHide("p02", "Rejestr", true);
            ColumnHide("p03", "Zlecenie", true);
            ColumnHide("p04", "Ilość elementów", true);
            ColumnHide("p05", "Ilość paczek", true);
            ColumnHide("p06", "Waga paczek", true);
            ColumnHide("p07", "Lista paczek", true);
            ColumnHide("p08", "Kontrahent", true);
            ColumnHide("p09", "Data żądana", true);
            ColumnHide("p10", "Data potwierdzona", true);
            ColumnHide("p11", "Numer obcy", false);
            // selekcja is set to true immediately before the query step runs.
            selekcja=true;
            // Runs step 90 of this report (the same number as A90), which builds and opens the
            // query. Header number 91 matches A91.
            RunAlgor(raportShort,90);
            Header(raportShort,91);
            // Resets the row counter so that the first data row printed by A01 is numbered 1.
            lp=0;
            // Clears the totals table t2 through SqlZerujT. Without this reset, A02 would include
            // sums from an earlier run.
            this.t2 = SqlZerujT(t2);
            // TOrder and TKumul both start from Tabl(0) and are handed to SqlSorti for the result
            // table "t".
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Per-row step: it numbers the current result row, prints it and adds it into the running
        /// totals.
        /// </summary>
        public void A01()
        {
            // lp counts printed rows from 1, because A00 sets it to 0 and it is incremented before
            // printing.
            lp = lp + 1;
            // Prints the row number plus result columns t[0] to t[10] in the "p01" column order.
            DruY("p01", lp, t[0], t[1], t[2], t[3], t[4],
                t[5], t[6], t[7], t[8], t[9], t[10]);

            // Adds the current row t into t2 with TablSum and keeps the result as the new t2. A02
            // reads the sums in positions 3, 4 and 5 (element count, parcel count, weight).
            this.t2 = TablSum(t2, t);
        }

        /// <summary>
        /// Totals step: it prints one "p02" row from the sums that A01 has gathered in t2.
        /// </summary>
        public void A02()
        {
            // Twelve values for the twelve "p02" columns. "RAZEM" goes in the order-number column,
            // and t2[3], t2[4] and t2[5] go under the element, parcel and weight columns, which
            // hold t[3], t[4] and t[5] in A01.
            DruP("p02", "", "", "", "RAZEM", t2[3], t2[4], t2[5], "", "", "", "");
        }
    }
}
