/*
 * Lists and totals the debit and credit postings of one calendar month on the accounts whose
 * number starts with one of fourteen listed 7xx prefixes, grouped by account prefix and then by
 * the sd code. A90 builds and opens the query, A91 prints the title and column headings, and A00
 * sets the run up and sorts the result on a break key. A01 to A04 then share the accumulators t2,
 * t3 and t4: detail rows add into t2, each (prefix, sd) subtotal rolls t2 into t3, and each prefix
 * subtotal rolls t3 into t4 for the grand total. A99 declares the selection controls and Init
 * declares the printed row styles.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZestawienia
{
    public class KONTASPR : ReportBase
    {
        /// <summary>
        /// Opens the month's postings as an 9-column result; A01 to A04 read it by position: 0
        /// prefix, 1 account name, 2 full account, 3 sd, 4 ndowo, 5 nr_dowodu, 6 debit, 7 credit, 8
        /// break key.
        /// </summary>
        public void A90()
        {
            // The opera code decides the side and sign: '1' and '3' feed WN, '2' and '4' feed MA,
            // with 3 and 4 negated (opera '3', kwota 100 gives wn -100 and ma null). Column 8 pads
            // sd to three characters, so account 700-01 with sd AB gives the key "700AB ". The
            // regex is anchored at the start, so any account beginning with a listed prefix
            // matches.
            s1 = @"
            		SELECT
            				substring(konto,1,3),
            				(select modulf1.nazwa_konta(substring(konto,1,3)::character varying, dek.rok::smallint, dek.ksiegi::smallint)),
            				konto,
            				sd.sd,
            				ndowo,
            				nr_dowodu,
            				case when opera = '1' then kwota when opera = '3' then -kwota else null end as wn,
            				case when opera = '2' then kwota when opera = '4' then -kwota else null end as ma,
            				substring(konto,1,3)||rpad(sd.sd,3,' ')
            		FROM ks_dekret dek
            		JOIN sl_sd sd ON sd.id = dek.id_sl_sd
            		WHERE (dek.rok_kal,dek.mc_kal)=(:a_rok,:a_mc) AND konto ~ '^(700|701|702|703|704|706|707|708|730|733|741|753|762|763)'
            		ORDER BY substring(konto,1,3), sd.sd
            	";

            // The user's extra condition is spliced in right after WHERE and joined with AND, so
            // it narrows the fixed month and account filter rather than replacing it.
            if (WarSelekt != "")
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            // The month is filtered on rok_kal and mc_kal, the calendar year and month columns,
            // and bound as parameters rather than pasted into the text.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlOpenQuery();
        }

        public void A91()
        {
            // The title line carries the month and year chosen for the run, taken from the same
            // arok and amc that A90 binds.
            raport_strona = true; raport_move = true; raport_nazwa = "Konta 7xx z rejestrów sprzedaży"; raport_nazwa_rm1 = MiesiacRok(amc, arok); raport_nazwa_rm2 = ""; raport_selekcja = true;
            RunAlgor("NAGLOWEK0");
            // The two heading rows give six cells each, one per column declared for p21 and p22 in
            // Init, with the second row completing the labels of the first.
            DruP("p21", "Konto", "SD", "ND", "Numer ", "Kwota ", "  ");
            DruP("p22", "     ", "  ", "  ", "dowodu", "WN    ", "MA");
        }

        /// <summary>
        /// Entry point of a run; the numbers passed to RunAlgor and Header match the A90 query
        /// method and the A91 heading method.
        /// </summary>
        public void A00()
        {
            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // The three level accumulators must start at zero before sorting, or totals from an
            // earlier run would carry into this one.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            t4 = SqlZerujT(t4);
            // Column 8, the prefix plus padded sd key, is the sort order, so groups break first on
            // sd within a prefix and then on the prefix.
            TOrder = Tabl(8);
            TKumul = Tabl(6, 3, 0);
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Called for each result row t.
        /// </summary>
        public void A01()
        {
            // Detail lines print only when the Wydruk analityczny checkbox set in A99 is ticked;
            // without it only subtotals appear, yet the row still counts toward them.
            if (druk_anal)
                DruP("p01", t[2], t[3], t[4], t[5], t[6], t[7]);
            // Runs whether or not the row was printed, so subtotals stay the same in both modes.
            t2 = TablSum(t2, t);
        }

        /// <summary>
        /// Closes one (prefix, sd) group.
        /// </summary>
        public void A02()
        {
            // Prints the prefix in the account column and the sd code, with the two amount totals;
            // the document columns stay blank.
            DruP("p02", t2[0], t2[3], "", "", t2[6], t2[7]);
            // Adding into t3 before clearing t2 is required; clearing first would drop this group
            // from the prefix total.
            t3 = TablSum(t3, t2);
            t2 = SqlZerujT(t2);
        }

        /// <summary>
        /// Closes one account prefix, whose sd groups have already been rolled into t3 by A02.
        /// </summary>
        public void A03()
        {
            // The label joins the three-digit prefix with the account name from column 1.
            DruP("p03", t3[0] + " " + t3[1], "", "", "", t3[6], t3[7]);
            // Rolled into t4 before t3 is cleared, so the grand total sums every prefix.
            t4 = TablSum(t4, t3);
            t3 = SqlZerujT(t3);
        }

        /// <summary>
        /// Prints the grand total; t4 is not cleared here, A00 zeroes it at the start of the next
        /// run.
        /// </summary>
        public void A04()
        {
            DruP("p04", "", "", "", "Ogółem", t4[6], t4[7]);
        }

        /// <summary>
        /// Declares the selection form; the shared style variables set on the next line are reused
        /// by every control below.
        /// </summary>
        public void A99()
        {
            choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc = 3; varName = "sli"; fieldName = "indek"; parName = "kkk"; maxLength = 14; numLength = 10; dotLength = 0; foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0; oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // The Rejestr box filters on sd.sd and the Konto box on konto, the same column names
            // the A90 query uses.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sd.sd", "sd.sd", "sd.sd", 1, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // This checkbox is bound to druk_anal, the flag A01 tests before printing detail
            // lines.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_anal", "", "", 1, "Wydruk analityczny", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "konto", "konto", 1, "Konto", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Adds the year and month pickers that supply arok and amc.
            ComboRokMc(true);
        }


        /// <summary>
        /// Declares, per row style, one column per Rtf call in the order the calls appear; DruP
        /// then fills those columns by position.
        /// </summary>
        public override void Init()
        {
            // The x00 to x04 styles use three columns each, while the p styles use six.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The heading styles p21 and p22 have six text columns to match the six cells A91
            // prints.
            Rtf("p21", "20X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "17X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "17X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "16X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // In each p style the last two columns take the numeric mask, so the WN and MA amounts
            // are right-aligned with grouped thousands and two decimals.
            Rtf("p00", "##### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "20X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 prints its text cells in bold and p03 in italic, while their amount columns stay
            // in the regular font, which sets the two subtotal levels apart.
            Rtf("p02", "20X", Fonts.CourierNew10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.CourierNew10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.CourierNew10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.CourierNew10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20X", Fonts.CourierNew10Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.CourierNew10Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.CourierNew10Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Fonts.CourierNew10Italic, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "##### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "20X", Fonts.CourierNew10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.CourierNew10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.CourierNew10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "16X", Fonts.CourierNew10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "##### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###### ### ##0.00", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row formats and borders below are keyed by the same style names, so a renamed style
            // must change in both places.
            Rozmiar(0, 0); Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p04", false);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Border settings here apply per style, so the detail, subtotal and grand total rows
            // can each be boxed differently.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 6, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 6, 2, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 6, 1, 3, KnownColor.Black);
            BottomBorder("p03", 0, 6, 2, 3, 0, KnownColor.Black);
            TopBorder("p04", 0, 6, 1, 4, KnownColor.Black);
            BottomBorder("p04", 3, 6, 2, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);
        }
    }
}
