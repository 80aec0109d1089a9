/*
 * Builds a monthly revenue-and-cost control listing from the ledger postings (ks_dekret) for
 * accounts beginning 501, 701 or 711. A00 runs setup steps 90 and 91, which match A90 (the query)
 * and A91 (the header). It then resets the t2, t3 and t4 total tables and passes the row table t
 * to SqlSorti with a sort key and a list of accumulation columns. A01 handles one fetched row.
 * A02, A03 and A04 print three nested levels of totals, and each rolls its table into the next
 * level up. A99 declares the selection-form fields, and Init registers the seven-column row
 * layouts that the DruP calls fill in order.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsZestawienia
{
    public class KONTRPK : ReportBase
    {
        /// <summary>
        /// Prepares and opens the report query for the chosen year and month; the result columns
        /// are read by index as t[0]..t[9] in A01–A04.
        /// </summary>
        public void A90()
        {
            // Columns: 0 customer code (konto chars 4–7), 1 its ODB description, 2 konto, 3 USL
            // description of konto chars 8–9, 4 sd, 5 ndowo, 6 nr_dowodu, 7 ma, 8 wn, 9 a sort key
            // made of konto chars 4–9 plus sd padded to 3. Opera '2' gives ma=+kwota and '4' gives
            // ma=-kwota; '1' and '3' do the same for wn. The other side stays null, so a row of
            // 100 with opera '4' has ma=-100 and wn=null.
            s1 = @"
            		SELECT
            				substring(konto,4,4),
            				(select s.opis
            				from sl_subanal s
            				join sl_anal a on a.id = s.id_sl_anal
            				where s.kods = substring(konto,4,4) and a.analityka='ODB' and a.rok=dek.rok_kal),
            				konto,
            				(select s.opis
            				from sl_subanal s
            				join sl_anal a on a.id = s.id_sl_anal
            				where s.kods = substring(konto,8,2) and a.analityka='USL' and a.rok=dek.rok_kal),				sd.sd,
            				ndowo,
            				nr_dowodu,
            				case when opera = '2' then kwota when opera = '4' then -kwota else null end as ma,
            				case when opera = '1' then kwota when opera = '3' then -kwota else null end as wn,
            				substring(konto,4,6)||rpad(sd.sd,3,' ')
            		FROM ks_dekret dek
            		JOIN sl_sd sd ON sd.id = dek.id_sl_sd
            		WHERE (dek.rok_kal,dek.mc_kal) = (:a_rok,:a_mc) AND konto ~ '^(501|701|711)'
            		ORDER BY substring(konto,4,6), sd.sd, ndowo
            	";

            // The selection condition is spliced in right after the WHERE keyword and joined with
            // AND, so it applies together with the period condition.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            this.SqlSetCommand(s1);
            // Binds :a_rok and :a_mc from arok and amc, so the row-value comparison picks postings
            // from a single calendar month only.
            this.SqlAddParameter("a_rok", this.arok);
            this.SqlAddParameter("a_mc", this.amc);

            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Sets the report title, period caption and selection flag, runs the standard header
        /// algorithm, then prints the two heading rows.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Kontrola przychodów i kosztów";
            // The second title line is the month and year built from the same amc and arok that
            // A90 binds, so the caption matches the queried period.
            raport_nazwa_rm1 = MiesiacRok(amc, arok);
            raport_nazwa_rm2 = "";

            raport_selekcja = true;
            this.RunAlgor("NAGLOWEK0", 0);

            // Headings for the seven columns in the same order DruP fills p01–p04: account,
            // document symbol, ND, document number, revenue, costs, result. p22 continues "Numer"
            // with "dowodu" beneath it.
            DruP("p21", "Konto", "SD", "ND", "Numer ", "Przychody", "Koszty", "Wynik");
            DruP("p22", "     ", "  ", "  ", "dowodu", "         ", "      ", "     ");
        }

        /// <summary>
        /// Report entry point: query and header first, then the totals reset, then sorted
        /// processing of t.
        /// </summary>
        public void A00()
        {
            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            // All three total tables must start empty before any row is added, or totals from an
            // earlier run would carry into this one.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);
            // Column 9 is the combined customer/service/symbol key from the query, passed as the
            // sort order.
            TOrder = Tabl(9);
            // Columns 6, 4 and 0 (document number, symbol, customer code) are passed as the
            // accumulation list to SqlSorti.
            TKumul = Tabl(6, 4, 0);
            this.SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            // Detail lines print only when the "Wydruk analityczny" checkbox set druk_anal. The
            // result column treats a null side as 0. For example, ma=100 with wn=null gives 100,
            // and wn=-50 with ma=null gives 50.
            if (druk_anal)
                DruP("p01",
                    t[2], t[4], t[5], t[6], t[7], t[8],
                    Coalesce(t[7], 0) - Coalesce(t[8], 0)
                );

            // Adds the row to t2 whether or not it was printed, so the totals are the same with or
            // without detail lines.
            t2 = TablSum(t2, t);
        }

        /// <summary>
        /// Prints the lowest total level, labelled with the service description t2[3]. It then
        /// passes t2 up to t3 and clears t2.
        /// </summary>
        public void A02()
        {
            DruP("p02",
                t2[3], "", "", "",
                t2[7], t2[8],
                t2[7] - t2[8]
            );

            // t2 must be added into t3 before it is cleared; swapping the two lines would drop
            // this group from every higher total.
            t3 = TablSum(t3, t2);
            t2 = SqlZerujT(t2);
        }

        /// <summary>
        /// Prints the customer-level total, labelled "code - description" from t3[0] and t3[1]. It
        /// then adds t3 into t4 and clears t3 for the next customer.
        /// </summary>
        public void A03()
        {
            DruP("p03",
                t3[0] + " - " + t3[1], "", "", "",
                t3[7], t3[8],
                t3[7] - t3[8]
            );

            t4 = TablSum(t4, t3);
            t3 = SqlZerujT(t3);
        }

        /// <summary>
        /// Prints the grand total from t4. t4 is not cleared here; A00 resets it at the start of
        /// the next run.
        /// </summary>
        public void A04()
        {
            DruP("p04",
                "", "", "", "OGÓŁEM",
                t4[7], t4[8],
                t4[7] - t4[8]
            );
        }

        /// <summary>
        /// Declares the selection form. Each WARS call reads the shared settings assigned just
        /// above it, so these assignments have to come first.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";

            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 1000;
            numLength = 10;
            dotLength = 0;

            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Filters on the document symbol. The expression sd.sd is the same aliased column the
            // query uses, so a condition built from it fits the spliced WHERE.
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sd.sd", "sd.sd", "sd.sd", 1,
            "Symbol dowodu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The account field is the only one given a different first background colour,
            // "255;119;81" instead of backColor1.
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "konto", "konto", 1,
            "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Customer and service filters use the same substring positions as query columns 0 and
            // 3: chars 4–7 and 8–9 of konto.
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "substring(konto,4,4)",
            "substring(konto,4,4)", "substring(konto,4,4)", 1, "Odbiorca", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "substring(konto,8,2)", "substring(konto,8,2)",
            "substring(konto,8,2)", 1, "Usługa", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // A checkbox bound to the druk_anal variable with no SQL expression. It passes "=" and
            // 0 instead of the empty strings the text fields use.
            this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_anal", "", "", 1, "Wydruk analityczny",
            foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            // Adds the year/month picker for the period.
            ComboRokMc(true);
        }

        /// <summary>
        /// Registers column formats for each named row, one Rtf call per column in left-to-right
        /// order. The heading rows and the rows filled by DruP each get seven columns, and the x
        /// rows get three.
        /// </summary>
        public override void Init()
        {
            // The x00–x04 rows share the widths 37X, 5X and 43X and differ only in alignment and
            // the boolean flag.
            Rtf("x00", "37X", Fonts.Tahoma10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.Tahoma10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.Tahoma10, Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.Tahoma10, Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.Tahoma10, Algor.Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Algor.Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Algor.Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // The heading widths match the numeric masks below: "##### ### ##0.00" is 16
            // characters and "###### ### ##0.00" is 17, so 16X, 17X and 17X line up with the
            // amount columns.
            Rtf("p21", "17X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "17X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "17X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "17X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "21X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "17X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "17X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p00", "17X", Fonts.CourierNew9, Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "21X", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p01", "17X", Fonts.CourierNew9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "21X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three amount columns are revenue (ma), costs (wn) and their difference, in that
            // order.
            Rtf("p01", "##### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The first column of the service subtotal row is set in italic, and the matching
            // column of p04 uses bold for the "OGÓŁEM" label.
            Rtf("p02", "17X", Fonts.CourierNew9Italic, Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.CourierNew9, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.CourierNew9, Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "21X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            Rtf("p03", "17X", Fonts.CourierNew9, Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.CourierNew9, Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.CourierNew9, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "21X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "##### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "17X", Fonts.CourierNew9, Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.CourierNew9, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.CourierNew9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "21X", Fonts.CourierNew9Bold, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "##### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###### ### ##0.00", Fonts.CourierNew9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Row-level formatting follows. Each row name used here must be one registered with
            // Rtf above and printed through DruP.
            Rozmiar(0,0);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p04", false);
            FormatRow("p01", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 1, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 7, 1, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p03", 0, 7, 1, 2, 0, KnownColor.Black);
            TopBorder("p04", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("p04", 3, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p21", 0, 7, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 7, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 7, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
        }       
    }
}
