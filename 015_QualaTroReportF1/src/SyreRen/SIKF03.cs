/*
 * Builds a sales summary with one line per register: A90 runs a query that totals net, VAT and
 * gross amounts for each register, and A91 sets the report titles and prints the column header
 * row. A00 drives the run. It resets the counters, calls RunAlgor with 90 and Header with 91
 * (numbers that match A90 and A91), then walks the result rows through SqlSorti into the table t.
 * A01 prints each row and adds it into the running total t2, which A02 prints as a bold "Razem"
 * line and then zeroes. A99 defines the invoice-date selection field, and Init defines the column
 * widths, number formats and borders that the row styles use.
 */
using QualaTro.Algor;
using System.Drawing;

/*
 * Zestawienie sprzedaży
 */

namespace QualaTro.Report.F1.SyreRen
{
    public class SIKF03 : ReportBase
    {

        public void A90()
        {
            // The right join keeps every register with b_dekret_fk set, even one with no sales;
            // coalesce turns its empty sums into 0. faktura_sumy returns an array per invoice,
            // read here as x[1] net, x[2] VAT and x[3] gross. max(nazwa) yields one name per
            // register, as grouping is by rejestr only.
            s1 =
@"
            	select max(nazwa),rejestr,coalesce(sum(x[1]),0) as netto,coalesce(sum(x[2]),0) as vat,coalesce(sum(x[3]),0) as brutto
            	from (
            		select rejestr,nazwa,mg.faktura_sumy(sp.id) as x
            		from mg_sprzedaz sp
            		right join mg_rejestry r on r.id=sp.id_mg_rejestry and true
            		where r.b_dekret_fk
            		) k
            	group by  rejestr
            	order by rejestr
            	";

            // The literal "true" in the join condition is a placeholder and is the only "true" in
            // the query text. Putting the user's selection there, not in WHERE, filters sales rows
            // while still listing registers that have no matching sales.
            if (WarSelekt != "")
                s1 = Replace(s1, "true", "  " + WarSelekt + "  ");

            SqlSetCommand(s1);
            SqlOpenQuery();
        }
        public void A91()
        {
            // These flags and titles must be set before the NAGLOWEK0 header algorithm runs, which
            // reads them.
            raport_strona = false;
            raport_move = true;
            raport_nazwa = "Zestawienie sprzedaży";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            selekcja = false;
            // Header row in the five-column p01 style; the column order must match the p02 and p03
            // rows printed later.
            DruP("p01", "Rejestr", "Symbol", "Netto", "VAT", "Brutto");
        }
        public void A00()
        {
            lp = 0;
            lp1 = 0;
            // selekcja is true while the query is built and is cleared in A91 after the header is
            // printed.
            selekcja = true;
            RunAlgor(raportShort,90);
            Header(raportShort,91);
            // Both tables come from Tabl(0) and are passed to SqlSorti, which fills t with one
            // result row at a time.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
        public void A01()
        {
            // lp counts printed rows, so lp == 1 marks the first row of the run.
            lp = lp + 1;
            DruP("p02", t[0], t[1], t[2], t[3], t[4]);
            // The first row is copied, not summed, so t2 starts from real values rather than from
            // whatever it held before. For example, rows with net 100 and 50 leave t2[2] at 150.
            if (lp == 1)
                t2 = TablCopy(t);
            else
                t2 = TablSum(t2, t);
        }
        public void A02()
        {
            lp1 = lp1 + 1;
            // Only columns 2–4 (net, VAT, gross) are totalled; the name and register cells are
            // printed blank.
            DruP("p03", "Razem ", "", t2[2], t2[3], t2[4]);
            LineMove(1, "p01");
            // t2 is zeroed after printing so that a later total starts from 0.
            t2 = SqlZerujT(t2);
        }
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "magazyn";
            parName = "kkk";
            maxLength = 100;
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
            // The field defaults to today's date in yyyy-MM-dd form and is compared with "=", so
            // by default the report covers invoices dated today.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            // sp.d_dowodu is the SQL column that the resulting condition uses. Through WarSelekt,
            // that condition lands in the join placeholder in A90.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_dowodu", "sp.d_dowodu", "d_dowodu", widocznosc, "Data faktury", foreColor, "255;119;81", backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
        }

        public override void Init()
        {
            // Each Rtf call adds one column to the named row style. The x00–x04 styles have three
            // columns (37, 5 and 43 wide), and the p00–p03 styles have five (28, 7 and three of
            // 13).
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p00", "28X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "28X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "28X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The format has three sections separated by semicolons: positive, negative (with a
            // leading minus) and zero. The zero section is a single space, so zero amounts print
            // blank rather than as 0.00.
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 matches p02 but in bold, so total lines stand out from register lines.
            Rtf("p03", "28X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Sets the page orientation and 100% scaling before the row layouts are defined.
            Orientacja(false);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p01, p02 and p03 share the same row layout, except that p03 has a different first
            // argument.
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Borders on all three p rows span columns 0–5 in black, which draws the table grid
            // around header, detail and total lines.
            TopBorder("p01", 0, 5, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 5, 2, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 5, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 5, 0, 3, 0, KnownColor.Black);
            TopBorder("p03", 0, 5, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 5, 0, 3, 0, KnownColor.Black);
        }

    }
}
