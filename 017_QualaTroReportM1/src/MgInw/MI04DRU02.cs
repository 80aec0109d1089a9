/*
 * Prints an inventory-differences report for the one record matched by :MI04.id. A header query
 * reads that record's inventory group and warehouse, and its inventory date becomes the report
 * subtitle. A grouped query then sums counted and book quantities and values per group, warehouse
 * and date. A01 prints the current row t as a purchase-price line, adds a retail-price line when
 * the row's flag is set, and sums the row into t2 and t3, which A00 zeroes first. A02 prints those
 * totals and a signature block, and Init lays out the columns, formats and borders of every row
 * style these methods print.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
    /// <summary>
    /// The class is not partial and declares no fields, so s1, TGr, t, t2, t3 and the report flags
    /// it uses are inherited from ReportBase and shared by all its methods.
    /// </summary>
    public class MI04DRU02 : ReportBase
    {
        /// <summary>
        /// Runs two queries in order. The first reads one header row into TGr and returns early
        /// when none was found, so the main query is opened only for an existing record.
        /// </summary>
        public void A90()
        {
            // The condition roz.id = :MI04.id, placed in the join, narrows the rows to the single
            // difference record. TGr[1] receives the inventory date as text, and it is the only
            // field of this row the class reads later.
            s1 = @"
            		SELECT '', to_char(grp.d_inw, 'dd.MM.yyyy r.'), to_char(grp.d_spisu_od,'dd.MM.yyyy r,'),
            			to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), mag.magazyn,
            			mag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3,
            			grp.os_materialna
            		FROM mg_roznice_inw roz
            		JOIN mg_grupy_inw grp ON roz.id_mg_grupy_inw = grp.id AND roz.id = :MI04.id
            		JOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id
            	";
            SqlSetCommand(s1);
            SqlOpenQuery();
            TGr = (object[])ReadSelect();
            // IsSelect reports whether ReadSelect found a row. A00 tests the same flag after step
            // 90 and stops the report on false.
            if (IsSelect == false) return;
            // Columns by the index A01 reads from t: 0 group, 1 warehouse code, 2 warehouse name,
            // 3 date, 4 i_spisana and 5 i_kartotek sums, 6 and 7 those quantities valued at cena,
            // 8 and 9 valued at cena3, 10 the flag. Each position value is rounded to two decimals
            // before summing, so 3 units at 1.235 add 3.71, not 3.705. Coalesce turns a group with
            // no positions from the left joins into 0 instead of null.
            s1 = @"
            		SELECT xxx.grupa,
            			 xxx.magazyn,
            			 mag.nazwa,
            			 xxx.d_inw,
            			 sum(coalesce((poz.i_spisana),0.0)),
            			 sum(coalesce((poz.i_kartotek),0.0)),
            			 sum(coalesce(round(poz.i_spisana*poz.cena,2),0.0)),
            			 sum(coalesce(round(poz.i_kartotek*poz.cena,2),0.0)),
            			 sum(coalesce(round(poz.i_spisana*poz.cena3,2),0.0)),
            			 sum(coalesce(round(poz.i_kartotek*poz.cena3,2),0.0)),
                                 coalesce(b_cena3,false)
                           FROM :select
                           JOIN mg_magazyny mag ON xxx.magazyn = mag.magazyn
                           JOIN mg_grupy_inw gr ON xxx.grupa = gr.grupa AND xxx.d_inw = gr.d_inw
                           LEFT JOIN mg_asn_zc zc ON gr.id = zc.id_mg_grupy_inw
                           LEFT JOIN mg_asn_zc_poz poz ON zc.id = poz.id_mg_asn_zc
                           GROUP BY xxx.grupa, xxx.magazyn, mag.nazwa, xxx.d_inw, b_cena3
            		ORDER BY xxx.grupa
            	";
            // The :select source must provide a row set aliased xxx with grupa, magazyn and d_inw.
            // b_cena3 is grouped as stored but selected through coalesce, so null shows as false,
            // yet null and false rows of one group still come out as separate report rows.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        /// <summary>
        /// Builds the subtitle from TGr[1], so A90 must have filled TGr first. It then prints two
        /// header rows whose nine labels line up with the nine data columns.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "RÓŻNICE INWENTARYZACYJNE";
            raport_selekcja = true;
            // Concatenating a string with an object element calls its ToString, so the date text
            // is used as the header query formatted it.
            raport_nazwa_rm1 = "NA DZIEŃ " + TGr[1];
            raport_nazwa_rm2 = "";
            raport_data = false;
            RunAlgor("NAGLOWEK1", 0);
            // The order is group, warehouse, date, then i_kartotek quantity and value, i_spisana
            // quantity and value, and the two differences. A01 and A02 pass their values in this
            // same order.
            DruP("p01", "Grupa", "Magazyn", "Data", "Ilość", "Wartość", "Ilość", "Wartość ", "Różnice", "Różnice");
            DruP("p02", "     ", "       ", "inwentaryzacji", "kartotek", "kartotek", "ze spisu", "ze spisu", "ilość", "wartość");
        }

        public void A00()
        {
            // The nine calls cover columns p00 to p08 in print order, each with its caption and
            // true.
            ColumnHide("p00", "Grupa", true);
            ColumnHide("p01", "Magazyn", true);
            ColumnHide("p02", "Data inwentaryzacji", true);
            ColumnHide("p03", "Ilość kartotek", true);
            ColumnHide("p04", "Wartość kartotek", true);
            ColumnHide("p05", "Ilość ze spisu", true);
            ColumnHide("p06", "Wartość ze spisu", true);
            ColumnHide("p07", "Różnice ilość", true);
            ColumnHide("p08", "Różnice wartość", true);
            raport = "MI04DRU02";
            // Step 90 runs before the IsSelect check. When the header query found no row, the
            // method returns before the header, the zeroed totals or the column formats are set
            // up.
            RunAlgor(raport, 90);
            if (IsSelect == false) return;
            RunAlgor(raport, 91);
            Header(raport, 91);
            // The two total arrays start at zero before any row is printed, because A01 adds rows
            // into them.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            // Tabl(1) and Tabl(0) give the two arrays that SqlSorti receives together with the row
            // name "t".
            TOrder = Tabl(1);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            // Columns 3, 5 and 7 are the book, counted and difference quantity columns, which Init
            // formats with four or five decimals. Each of the four row styles p03 to p06 gets the
            // same setting for all three.
            FormatDot("p03", 3, -2);
            FormatDot("p04", 3, -2);
            FormatDot("p05", 3, -2);
            FormatDot("p06", 3, -2);
            FormatDot("p03", 5, -2);
            FormatDot("p04", 5, -2);
            FormatDot("p05", 5, -2);
            FormatDot("p06", 5, -2);
            FormatDot("p03", 7, -2);
            FormatDot("p04", 7, -2);
            FormatDot("p05", 7, -2);
            FormatDot("p06", 7, -2);
        }

        /// <summary>
        /// Needs t2 and t3 zeroed by A00 before the first row, since both are only ever added to
        /// here.
        /// </summary>
        public void A01()
        {
            // Differences are book minus counted. With i_kartotek 10 and i_spisana 8, the quantity
            // difference prints as 2, so a count short of the books shows as positive. The second
            // column joins warehouse code and name with one space.
            DruY("p03", t[0], t[1] + " " + t[2], t[3], t[5], t[7], t[4], t[6], t[5] - t[4], t[7] - t[6]);
            if ((t[10] == true))
            {
                // The retail line leaves the first three columns empty and repeats the quantities
                // of the line above. Its value columns use the cena3 sums t[9] and t[8], so the
                // value difference is t[9] minus t[8].
                DruP("p04", "", "", "", t[5], t[9], t[4], t[8], t[5] - t[4], t[9] - t[8]);
            }
            // t2 takes every row. t3 takes only the rows whose retail line was printed, so its
            // quantities and cena3 sums match the printed retail lines.
            if ((t[10] == true))
            {
                t3 = TablSum(t3, t);
            }
            t2 = TablSum(t2, t);
        }

        public void A02()
        {
            // Uses the cena-based sums at indexes 7 and 6. Since t2 receives every row, these
            // totals include the groups that also printed a retail line.
            DruP("p05", "", "RAZEM W CENACH ZAKUPU", "", t2[5], t2[7], t2[4], t2[6], t2[5] - t2[4], t2[7] - t2[6]);
            // Whether the retail totals print depends on what TablSum left at index 10 of t3, the
            // slot that holds the b_cena3 flag in each row.
            if ((t3[10] == true))
            {
                DruP("p06", "", "RAZEM W CENACH DETALICZNYCH", "", t3[5], t3[9], t3[4], t3[8], t3[5] - t3[4], t3[9] - t3[8]);
            }
            // p1 = 0, then LineMin and LineMove with 7 and 2 on the s01 style, is run twice before
            // the caption and the dotted line are printed.
            p1 = 0;
            LineMin(7, "s01");
            LineMove(2, "s01");
            p1 = 0;
            LineMin(7, "s01");
            LineMove(2, "s01");
            // The caption and the dotted line go into the second of the s01 columns defined in
            // Init, the one 17 wide.
            DruP("s01", "", "Podpis osoby rozliczającej", "", "", "", "");
            DruP("s01", "", ". . . . . . . . . . . . . . . . . . . .", "", "");
        }

        public void A99()
        {
            x = 1;
        }

        /// <summary>
        /// Defines each row style's columns with one Rtf call per column, in print order: nine
        /// calls each for the p and P styles, matching the nine values A01 and A02 print per row,
        /// and five each for s00 and s01. Row heights, borders and separators are set only after
        /// all column definitions.
        /// </summary>
        public override void Init()
        {
            // p00 and P00 use red for both colour arguments where the other p styles use black.
            // Their widths run 8, 30, 11 and then six times 15.
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The third column of the header and data styles takes the pattern Add.MM.yyyy, the
            // column that holds the inventory date.
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "30Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Quantity columns use ##0.0000#, which prints at least four and at most five
            // decimals. Value columns use a three-part pattern whose part after the second
            // semicolon is a blank, so a zero value prints empty.
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "30X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04, the retail line, passes false for its first three columns where p03 passes
            // true. These are the columns A01 leaves empty on that line.
            Rtf("p04", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "30X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 and p06, the two total lines, pass false only for their second column, which
            // holds the caption text.
            Rtf("p05", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "30X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "30X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // s00 and s01 share the widths 4, 17, 34, 17 and 34 and differ only in colour, red for
            // s00 and black for s01.
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Orientacja is a single call for the report. The remaining calls set per-style row
            // formats and borders.
            Orientacja(true);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            // The second FormatRow argument is 2 for p01 and P03, 1 for p02, p03 and p04, and 4
            // for the total lines p05 and p06.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p02", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p03", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("P03", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("P03", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p04", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p05", 0, 9, 0, 2, KnownColor.Black);
            // Only the total styles change the first border argument to 1: the bottom of p05 and
            // both top and bottom of p06. The other styles keep 0 on both edges.
            BottomBorder("p05", 1, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p06", 1, 9, 0, 2, KnownColor.Black);
            BottomBorder("p06", 1, 9, 0, 2, 0, KnownColor.Black);
            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);
            // s01 passes 0 and 6 as its fifth and sixth FormatRow arguments, where every p style
            // passes 2 and 2.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew11, KnownColor.Black);
        }
    }
}
