/*
 * Builds a report of one vehicle's operating costs for month mcKal of year rokKal, with page sums
 * and running totals. A00 drives the run: it reads the vehicle's registration and owner from the
 * current record, then calls A90 to fetch company data, the total of earlier months and the
 * month's cost rows. It then zeroes the counters and passes 91 and 92 to Header and Footer,
 * numbers matching A91 and A92. A01 prints one cost row and adds its amount to the page sum sum_s,
 * and A92 prints the footer sums and carries sum_s into sum_p. A57 draws a company block and
 * title, and Init defines the column layouts of the row styles these methods print with.
 */
using QualaTro.Algor;
using System;
using System.Drawing;
using System.Linq;

namespace QualaTro.Report.F1.KsKpir
{
    public class ZESTKOSZEK : ReportBase
    {
        /// <summary>
        /// Amount carried from earlier pages. A00 zeroes it, and A92 adds each page's sum_s to it
        /// after printing.
        /// </summary>
        private dynamic sum_p;
        /// <summary>
        /// First row of the earlier-months sum query in A90. Only index 5, the summed amount, is
        /// read, in A92.
        /// </summary>
        private dynamic TNar;

        #region A90
        public void A90()
        {
            // Company name lines, address, Regon and other fields, kept as one row in TFirma for
            // A57.
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon FROM iksys.v_firma ");
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect(0);
            // Sums the vehicle's gross costs for year rokKal in months before mcKal. The five
            // empty strings put the sum at index 5, the same position the amount has in the detail
            // query below. This is an aggregate without GROUP BY, so it always returns one row,
            // and coalesce gives 0 when no earlier costs exist.
            SqlSetCommand(@"
            	SELECT
            			'',
            			'',
            			'',
            			'',
            			'',
            			coalesce(sum(kosz.brutto),0)
            	FROM sam_pojazdy poj
            	LEFT JOIN	sam_koszty kosz ON kosz.id_sam_pojazdy = poj.id
            	AND rok = :_rok AND mc < :_mc
            	where poj.id=:PKPREJ5.id
               ");
            // Both parameters are bound as Int16 from the report month and year.
            SqlAddParameter<Int16>("_rok", rokKal);
            SqlAddParameter<Int16>("_mc", mcKal);
            SqlOpenQuery(0);
            TNar = (object[])ReadSelect(0);
            // Cost rows of the chosen month. The LEFT JOIN keeps the vehicle even when it has no
            // costs, giving one row with null cost fields and amount 0. A cost without a date is
            // compared through the string year-month-01 cast to a date, so it falls into the
            // chosen month.
            SqlSetCommand(@"
            	SELECT 	poj.nr_rej,
            			poj.wlasciciel,
            			kosz.data,
            			kosz.dokument,
            			kosz.opis,
            			coalesce(kosz.brutto,0)
            	FROM sam_pojazdy poj
            	LEFT JOIN	sam_koszty kosz ON kosz.id_sam_pojazdy = poj.id
            	AND extract(year from coalesce(kosz.data,(:_rok||'-'||:_mc||'-'||'01')::date)) = :_rok AND
            		 extract(month from coalesce(kosz.data,(:_rok||'-'||:_mc||'-'||'01')::date)) = :_mc
            	where poj.id=:PKPREJ5.id
            	ORDER BY kosz.data
               ");
            SqlAddParameter<Int16>("_rok", rokKal);
            SqlAddParameter<Int16>("_mc", mcKal);
            // Unlike the two queries above, this result is opened but not read here. Its date,
            // document, description and amount line up with t[2] to t[5] as printed in A01.
            SqlOpenQuery(0);
        }
        #endregion A90
        #region A57
        public void A57()
        {
            // p shifts the address and Regon down by 4 when a third name line exists. With an
            // empty TFirma[2], the address is at 13 and Regon at 21; otherwise the third line
            // takes 13, the address 17 and Regon 25.
            p = 0;
            Draw("STR", (object)TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", (object)TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            if (!IsEmpty(TFirma[2]))
            { p = 4; Draw("STR", (object)TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0); }
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 13 + p, 0);
            Draw("STR", "Regon: " + TFirma[9], "Verdana", 10, 0, 0, 0, 0, 5, 21 + p, 0);
            Draw("STR", "Zestawienie kosztów eksploatacji pojazdu", "Verdana", 11, 1, 0, 0, 0,
               60, 20, 0);
            Draw("STR", MiesiacRok(mcKal, rokKal), "Verdana", 11, 1, 0, 0, 0, 90, 25, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 172, 13, 0);
            LineMove(1, 25);
        }
        #endregion A57
        #region A91
        public void A91()
        {
            // Report name and month titles are assigned before the NAGLOWEK0 algorithm is run.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie kosztów eksploatacji pojazdu";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            // T holds the registration number and owner, read from the current record in A00.
            DruP("v02", "Pojazd:", T[0]);
            DruP("v02", "Właściciel:", T[1]);
            LineMove(1, 5);
            // The selection block prints only in the first header. A00 sets selekcja to true and
            // it is cleared here, so later headers skip it.
            if (selekcja) {
                DruSel();
                selekcja = false;
            }
            // Titles for the five p21 columns. p22 adds a blank second title line with the same
            // widths.
            DruP("p21", "Lp", "Data", "Numer    ", "Opis", "Kwota");
            DruP("p22", "  ", "    ", "         ", "    ", "     ");
        }
        #endregion A91
        #region A92
        public void A92()
        {
            // Four footer lines: page sum, carried sum, earlier months from TNar[5], and the
            // month-to-date total. Example: with TNar[5] at 100 and a first page summing 30, it
            // prints 30, 0, 100, 130; a second page of 20 then prints 20, 30, 100, 150.
            DruP("p02", "", "", "", "Suma strony", sum_s);
            DruP("p03", "", "", "", "Przeniesienie z poprzedniej strony", sum_p);
            // Labels count months from 01, with PadLeft filling to two digits. With mc 5, the
            // lines read 01..04 and 01..05.
            DruP("p03", "", "", "", "Razem mc 01.." + PadLeft(mc - 1, 2, "0") + " " + ToString(rok), TNar[5]);
            DruP("p03", "", "", "", "Razem mc 01.." + PadLeft(mc, 2, "0") + " " + ToString(rok), TNar[5] + sum_s + sum_p);
            // The carry must come after the prints. Moving sum_s into sum_p earlier would count
            // the page twice in the month-to-date line.
            sum_p += sum_s; sum_s = 0;
        }
        #endregion A92
        #region A00
        public void A00()
        {
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Data", true);
            ColumnHide("p02", "Numer", true);
            ColumnHide("p03", "Opis", true);
            ColumnHide("p04", "Kwota", true);

            // Set to true so the first header prints the selection block (see A91).
            selekcja = true;
            raport = "ZESTKOSZEK";
            // Vehicle registration and owner from the current record, printed by A91 in each
            // header.
            T = (object[])ReadField(new string[] { "nr_rej", "wlasciciel" });
            // A90 runs before the counters are zeroed and the rows are sorted, so TFirma, TNar and
            // the month query exist by the time A01 and A92 use them.
            A90();

            Header("ZESTKOSZEK", 91);
            t = SqlZerujT(t);
            t2 = SqlZerujT(t2);
            lp = 0;
            // Both page sums start at zero, so the first footer prints a carried sum of 0 and adds
            // to it.
            sum_s = sum_p = 0;
            Footer(raportShort, 92);

            TOrder = Tabl(0);
            TKumul = Tabl(0);
            // The name t given here is the row array A01 reads, with columns in the order of the
            // month query.
            SqlSorti("t", TOrder, TKumul);
            LineMove(-1, "p01");
            // An empty p04 row is printed last; Init sets its columns to not bold with top and
            // bottom borders.
            DruP("p04", "", "", "", "", "");
        }
        #endregion A00
        #region A01
        public void A01()
        {
            // lp numbers rows from 1 because A00 resets it. A vehicle without costs in the month
            // still prints one row with amount 0, from the LEFT JOIN.
            lp++;
            DruY("p01", lp, t[2], t[3], t[4], t[5]);
            // Only sum_s grows per row, and A92 moves it into sum_p at each footer. t2 accumulates
            // t through TablSum, starting from the value zeroed in A00.
            sum_s += t[5];
            t2 = TablSum(t2, t);
        }
        #endregion A01
        #region A99
        public void A99()
        {
            // Prints nothing; the sums are printed by A92.
            x = 1;
        }
        #endregion A99
        #region Init
        public override void Init()
        {
            // Each Rtf call adds one column to a row style. The first argument names the style,
            // and the second gives a width such as 3X or a format such as Add.MM.yyyy or #### ###
            // ##0.00. These are followed by font, alignment, a flag and colours.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Wide, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Wide, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Wide, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Wide, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // v02 has two columns, a label and a value, as used for Pojazd and Właściciel in A91.
            Rtf("v02", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "32X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 to p04 each get five columns, matching the five values passed to DruY and DruP:
            // Lp, date, document, description and amount.
            Rtf("p00", "3X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "19Y", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "47X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14Y", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p01", "3X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15Y", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "51X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Wide, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15Y", Fonts.CourierNew8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "51X", Fonts.CourierNew8Bold, Alignment.Wide, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Wide, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "3X", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15Y", Fonts.CourierNew8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "51X", Fonts.CourierNew8Bold, Alignment.Wide, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Wide, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "3X", Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Add.MM.yyyy", Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15Y", Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "51X", Fonts.CourierNew8, Alignment.Wide, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The header rows p21 and p22 use the same five widths in Arial, so the titles sit
            // over the data columns.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "51X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "51X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Row spacing, borders and separators are set after all Rtf columns of the styles are
            // defined.
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("v02", false);
            FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12);

            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("p03", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("v02", false);
            FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew9);
            FormatRow("p01", 2, 0, 0, 5, 5, Fonts.CourierNew12);
            TopBorder("p01", 0, 8, 0, 5);
            BottomBorder("p01", 0, 8, 0, 5);
            // p02 and p03, the footer rows printed by A92, share the same top and bottom border
            // settings.
            FormatRow("p02", 4, 0, 0, 5, 5, Fonts.CourierNew12);
            TopBorder("p02", 3, 5, 0, 5);
            BottomBorder("p02", 3, 5, 0, 5);
            FormatRow("p03", 1, 0, 0, 5, 5, Fonts.CourierNew12);
            TopBorder("p03", 3, 5, 0, 5);
            BottomBorder("p03", 3, 5, 0, 5);
            FormatRow("p04", 1, 0, 0, 5, 5, Fonts.CourierNew12);
            TopBorder("p04", 0, 5, 1, 5);
            BottomBorder("p04", 0, 5, 1, 5);

            FormatRow("p21", 2, 0, 0, 0, 5, Fonts.CourierNew12);
            TopBorder("p21", 0, 5, 2, 5);
            BottomBorder("p21", 0, 5, 2, 5);
            FormatRow("p22", 1, 0, 0, 0, 5, Fonts.CourierNew12);
            TopBorder("p22", 0, 5, 2, 5);
            BottomBorder("p22", 0, 5, 2, 5);
        }
        #endregion Init
    }
}
