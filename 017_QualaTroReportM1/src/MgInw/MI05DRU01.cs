/*
 * Prints an inventory count sheet for one group of packages: firm details and a committee header
 * come from two single-row queries, followed by one numbered row per package, a total and a
 * signature block. A00 drives the run: it asks whether to print the print date, calls RunAlgor
 * with 90 and 91, and stops when IsSelect is false. A90 fills TFirma and TGr and opens the package
 * query, and A91 draws the page header from those arrays, so A90 must run first. A01 numbers each
 * row in lp and adds it into t2, which A02 prints as the total and then clears. Init defines the
 * five-column row styles p00–p04 and s00–s01 that DruP prints into.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.M1.MgInw
{
    public class MI05DRU01 : ReportBase
    {
        public void A90()
        {
            // TFirma is indexed by the column order of this select, so the indexes 0–5, 8 and 9
            // used in A91 shift if columns are added or reordered.
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ", 0);
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect(0);

            // Reads the header of the inventory group that owns the package row :MI05.id. In
            // PostgreSQL, a subselect that returns more than one row makes the = comparison raise
            // an error. The column order fixes the TGr indexes used in A91: 1–3 are the dates as
            // dd.MM.yyyy followed by ' r.', 4–5 are the warehouse code and name, 6 is the chair,
            // 7–9 are the members and 10 is the materially responsible person.
            s0 = @"
            		SELECT '', to_char(grp.d_inw, 'dd.MM.yyyy r.'), to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), mag.magazyn,
            			mag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3,
            			grp.os_materialna
            		FROM mg_grupy_inw grp
            		JOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id
            		WHERE grp.id = (select id_mg_grupy_inw from kraty.inw_paczki where id = :MI05.id)
            	";
            SqlSetCommand(s0);
            SqlOpenQuery(0);
            TGr = (object[])ReadSelect(0);
            // When the group query returns no row, the package query is never opened, and A00
            // checks IsSelect right after this step.
            if (!IsSelect) return;

            // Lists every package of the same group for year :MI05.rok, with the order label built
            // as nr_zlec.nr_podzlec/rejestr/rok_kal. The sort key zero-pads arkusz to 2 digits and
            // nr_zlec and paczkanr to 4, so text order follows numeric order. For example, arkusz
            // 3, order 57.2 and package 8 give '03' + rok_kal + rejestr + '0057.2' + '0008', which
            // sorts before package 12, ending in '0012'.
            s1 = @"
            		SELECT
            			  z.nr_zlec::text||'.'||z.nr_podzlec||'/'||r.rejestr||'/'||z.rok_kal,
            			  p.paczkanr,
            			  ilosc_paczka,
            			  lpad(i.arkusz::text,2,'0')::text||z.rok_kal||r.rejestr||lpad(z.nr_zlec::text,4,'0')||'.'||z.nr_podzlec||lpad(p.paczkanr::text,4,'0')::text as sort
            		FROM kraty.inw_paczki i
            		JOIN mg_grupy_inw g ON g.id = i.id_mg_grupy_inw
            		JOIN kraty.kr_zlec z on z.id = i.id_kr_zlec
            		JOIN kraty.kr_paczki p on p.id = i.id_kr_paczki
            		JOIN kraty.kr_rejestry_zlec r on r.id = z.id_kr_rejestry_zlec
            		WHERE i.rok = :MI05.rok
            		AND g.id = (select id_mg_grupy_inw from kraty.inw_paczki where id = :MI05.id)
            		ORDER BY sort
            	";
            // Reuses slot 0, which is why the firm and group results were already copied into
            // TFirma and TGr.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        public void A91()
        {
            // Each firm field gets its own line: only the second coordinate changes, stepping by 4
            // from 5 to 21.
            Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3] + " " + TFirma[4], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);
            Draw("STR", TFirma[5], "Arial", 10, 0, 0, 0, 0, 5, 21, 0);
            // druk_data holds the answer to the prompt in A00. On 6, firm fields 8 and 9 are
            // printed at 200 and the page counter moves down to 12 beneath them. Otherwise only
            // the counter is printed, at 175.
            if (druk_data == 6)
            {
                Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);
                Draw("STR", TFirma[9], "Verdana", 10, 0, 0, 0, 0, 200, 9, 0, 1);
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 200, 12, 0, 1);
            }
            else
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175, 5, 0);

            // The sheet title carries the inventory date TGr[1], and the line below it gives the
            // warehouse code and name.
            Draw("STR", ("ARKUSZ SPISU Z NATURY NR " + ToString(TGr[0])) + " NA DZIEŃ " + TGr[1], "Verdana", 10, 1, 0, 0, 0, 50, 15, 0);
            Draw("STR", ("MAGAZYN: " + TGr[4]) + " - " + TGr[5], "Verdana", 10, 0, 0, 0, 0, 70, 20, 0);
            // Moves below the drawn header before the committee rows start.
            LineMove(1, 25);
            // The s01 rows form a two-sided block. Columns 2–3 hold the roles and names (chair
            // TGr[6], members TGr[7] to TGr[9]). Columns 4–5 hold the responsible person TGr[10]
            // and the count start and end dates TGr[2] and TGr[3].
            DruP("s01", "", "Skład komisji inwentaryzacyjnej", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            DruP("s01", "", "Przewodniczący:", TGr[6], TGr[10], "");
            DruP("s01", "", "Członkowie:", TGr[7], "Spis rozpoczęto dnia", TGr[2]);
            DruP("s01", "", " ", TGr[8], "Spis zakończono dnia", TGr[3]);
            DruP("s01", "", "    ", TGr[9], "");
            LineMove(1, 2);
            // Column titles are split over the p01 and p02 rows, so the package number and the two
            // quantity headings read across two lines.
            DruP("p01", "Lp.", "Zlecenie", "Numer ", "Ilość\t   ", "Ilość  ");
            DruP("p02", "   ", "        ", "paczki", "w paczce", "spisana");
        }

        public void A00()
        {
            // The five names match the five columns of the p row styles set up in Init.
            ColumnHide("p00", "Lp.", true);
            ColumnHide("p01", "Zlecenie", true);
            ColumnHide("p02", "Numer paczki", true);
            ColumnHide("p03", "Ilość w paczce", true);
            ColumnHide("p04", "Ilość spisana", true);
            // lp is reset here and again after each total in A02, so numbering starts at 1.
            lp = 0;
            // The answer is kept in druk_data and read by A91 when the header is drawn.
            druk_data = ShowM("Czy drukować datę wydruku ?", "Magazyn", 4, 1);
            raport = "MI05DRU01";
            RunAlgor(raport, 90);
            // When the group query found nothing, neither the header nor the table is printed.
            if (!IsSelect) return;
            RunAlgor(raport, 91);
            Header(raport, 91);
            // t2 is cleared before the first row so that A01 can add every row into it.
            t2 = SqlZerujT(t2);
            TOrder = Tabl(3);
            TKumul = Tabl(2);
            SqlSorti("t", TOrder, TKumul);
            FormatDot("p03", 3, -2);
            FormatDot("p04", 3, -2);
        }

        public void A01()
        {
            // lp is cast to int before incrementing, so rows print as 1, 2, 3 in the query's sort
            // order.
            lp = (int)lp + 1;
            // t[0] to t[2] are the order label, the package number and the quantity in the
            // package. The sort key t[3] is not printed, and the counted-quantity column is left
            // as a blank cell.
            DruP("p03", lp, t[0], t[1], t[2], " ");
            // Accumulates the row into t2, whose third element A02 prints as the total.
            t2 = TablSum(t2, t);
        }

        public void A02()
        {
            // Only the package-quantity sum is shown. For example, rows with quantities 10.5 and 4
            // print 14.5 here.
            DruP("p04", "", "", "RAZEM", t2[2], " ");
            lp = 0;
            // The signature block repeats the committee layout: chair and member lines on the
            // left, and the responsible person's dotted line on the chair row.
            LineMove(1, "s01");
            DruP("s01", "", "Podpis komisji inwentaryzacyjnej", "", "Podpis osoby materialnie odpowiedzialnej", "");
            DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", "", " . . . . . . . . . . . . . . . . . . . . .");
            DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", "              ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", "              ", ". . . . . . . . . . . . . . . . . . . .", "");
            // Clearing t2 here, as lp was above, lets a following run of rows start from zero.
            t2 = SqlZerujT(t2);
        }

        public void A99()
        {
            x = 1;
        }

        public override void Init()
        {
            // Each p row style has five columns of widths 4, 17, 5, 15 and 15 X, matching Lp.,
            // order, package number and the two quantities. p00 draws in red and the other p
            // styles in black. Changing a width in one p row but not the others misaligns the
            // table.
            Rtf("p00", "4X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial10, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "17X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The two quantity columns of the data and total rows use a numeric pattern with four
            // required decimals, an optional fifth, and digit groups separated by spaces.
            Rtf("p03", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial10, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "17X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial10, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "{##### ### ##0.0000#;-##### ### ##0.0000#;#}", Fonts.Arial10, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The s rows use five left-aligned text columns of 4, 17, 34, 17 and 34 X for the
            // committee and signature blocks, and s00 is the red variant.
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            SeparatorBeforeFirstColumn("p04");
            // Top and bottom borders on p01 to p04 make the headers, data rows and total row form
            // one ruled grid. p04 uses different border values to set the total apart.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 5, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 5, 0, 2, 0, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 5, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 5, 0, 2, 0, System.Drawing.KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 5, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 5, 0, 2, 0, System.Drawing.KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p04", 2, 5, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p04", 2, 5, 0, 3, 0, System.Drawing.KnownColor.Black);
            SeparatorBeforeFirstColumn("s00");
            SeparatorBeforeFirstColumn("s01");
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
        }
    }
}
