/*
 * Prints a one-page card for a single equipment record. A00 runs the steps numbered 90 to 93 in
 * order, matching the A90–A93 sections. A90 loads the record into the inherited TDane array. The
 * header step sets the report title and flags. A92 prints the record's fields as label/value
 * lines, and A93 prints a table of the people and places that still hold a positive quantity. The
 * record's description is added at the end. Init defines the row styles, keyed by strings such as
 * "v02" and "p01", that every DruP call refers to.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
    public class DRUWR01 : ReportBase
    {
        #region A90

        /// <summary>
        /// Loads the single record named by the WR01.id parameter through query slot 0 and keeps
        /// its first row in TDane. Later steps read TDane by column position, so reordering the
        /// SELECT list shifts every index used in A92, A93 and A00.
        /// </summary>
        public void A90()
        {
            // Prices and dates come back as preformatted text. The 0 in the price mask keeps a
            // leading digit, so 0.5 prints as "0.50". The four-digit quantity masks cannot fit
            // values above 9999. The registry join is inner, so a record without a registry
            // returns no row.
            s1 = @"
            		SELECT 	ewi.nr_inw,
            				ewi.kod_kreskowy,
            				ewi.nazwa,
            				jmiar.jmiar,
            				to_char(ewi.cena,'999 999 999 990.99'),
            				vat.st_vat,
            				to_char(ewi.cena_brutto,'999 999 999 990.99'),
            				to_char(ewi.data, 'dd.MM.yyyy r.'),
            				ewi.data_zmiany,
            				to_char(ewi.ilosc,'9999'),
            				to_char(ewi.ilosc_wydana,'9999'),
            				to_char(ewi.ilosc_zlikw,'9999'),
            				to_char(ewi.stan,'9999'),
            				ewi.opis,
            				rej.symbol,
            				rej.nazwa,
            				ewi.id,
            				'Nr: '||coalesce(faz.nr_dowodu,'')||' z dnia '||to_char(faz.d_dowodu,'dd.MM.yyyy')||' (lp:'||faz.lp_fak||'/'||rok_fak||')',
            				ewi.opis,
            				sd.sd||'/'||velsavik.ndowo||'/'||velsavik.rok_kal||'/'||velsavik.mc_kal  as velsavik
            		FROM wp_ewidencja ewi
            		JOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id
            		LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
            		LEFT JOIN sl_vat vat on ewi.id_sl_vat = vat.id
            		left join ks_faz faz on faz.id=ewi.id_ks_faz
            		left join ks_velsavik velsavik on velsavik.id=ewi.id_ks_velsavik
            		left join sl_sd sd on sd.id=velsavik.id_sl_sd
            		WHERE ewi.id = :WR01.id
            	";
            SqlSetCommand(s1);
            SqlOpenQuery(0);

            // The cast assumes ReadSelect returns the row as an object array; every later TDane
            // index depends on it.
            TDane = (object[])ReadSelect(0);
        }

        #endregion

        #region A91

        /// <summary>
        /// Sets the page, move and title flags before NAGLOWEK0 runs. Selection is turned off and
        /// both subtitle lines are blank.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Karta wyposażenia";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = false;
            RunAlgor("NAGLOWEK0");
        }

        #endregion

        #region A92

        /// <summary>
        /// Prints one "v02" line per field using TDane positions: 14 and 15 are the registry symbol
        /// and name, 12, 10 and 11 are the available, issued and written-off quantities, and 17 and
        /// 19 are the joined invoice and accounting-document strings. The barcode, invoice and
        /// accounting lines are skipped when their value is empty.
        /// </summary>
        public void A92()
        {
            DruP("v02", "Rejestr:", TDane[14] + " - " + TDane[15]);
            DruP("v02", "Nr inwentarzowy:", TDane[0]);
            if (!IsEmpty(TDane[1])) DruP("v02", "Kod kreskowy:", TDane[1]);
            DruP("v02", "Nazwa:", TDane[2]);
            DruP("v02", "J.m.:", TDane[3]);
            DruP("v02", "Cena netto:", TDane[4]);
            DruP("v02", "Cena brutto:", TDane[6]);
            // Quantities go through ToString, while prices and the date are already text from the
            // SQL masks.
            DruP("v02", "Ilość dostępna:", ToString(TDane[12]));
            DruP("v02", "Ilość wydana:", ToString(TDane[10]));
            DruP("v02", "Ilość zlikwidowana:", ToString(TDane[11]));
            DruP("v02", "Data wprowadzenia:", TDane[7]);
            if (!IsEmpty(TDane[17])) DruP("v02", "Faktura:", TDane[17]);
            if (!IsEmpty(TDane[19])) DruP("v02", "Dok. księgowy:", TDane[19]);
            // Moves down after the field block so the holders table in A93 starts below it.
            LineMove(1, 3);
        }

        #endregion

        #region A93

        /// <summary>
        /// Prints a two-line header, then one "p01" row per person-and-place pair whose computed
        /// balance is above zero.
        /// </summary>
        public void A93()
        {
            DruP("n02", "Lp.", "Osoba", "Miejsce", "Stan");
            DruP("n01", "   ", "odpowiedzialna          ", "użytkowania       ", "    ");

            // Balances come from grouping movement documents by person and place. Operations '1'
            // and '5' add their quantity and every other operation subtracts it. For example, 3
            // under '1' and 1 under '2' gives 2, which is printed. A record with no documents
            // yields a null sum, which fails the > 0 filter, so the table stays empty.
            s1 = @"
            		SELECT 	osoba,
            				miejsce,
            				stan
            		FROM (
            			SELECT 	ewi.id, oso.osoba||' -'||coalesce(oso.opis,'') AS osoba,
            					mie.miejsce||' - '||coalesce(mie.opis,'') AS miejsce,
            					SUM( CASE WHEN dok.opera = '1' OR dok.opera = '5' THEN dok.ilosc
            							ELSE - dok.ilosc END ) AS stan
            			FROM wp_ewidencja ewi
            			LEFT JOIN wp_dokumenty dok ON ewi.id = dok.id_wp_ewidencja
            			LEFT JOIN wp_osoby oso ON dok.id_wp_osoby = oso.id
            			LEFT JOIN wp_miejsca mie ON dok.id_wp_miejsca = mie.id
            			WHERE ewi.id = :idd
            			GROUP BY ewi.id, oso.osoba, oso.opis, mie.miejsce, mie.opis
            			) gr
            		WHERE gr.stan > 0
            	";
            SqlSetCommand(s1);
            // Binds column 16, the record id, so the table describes the same record as the card.
            SqlAddParameter("idd", TDane[16]);
            // Uses slot 1, which leaves the slot 0 result behind TDane untouched.
            SqlOpenQuery(1);
            // Row numbers restart at 1 on every run because lp is inherited state.
            lp = 1;
            dynamic r;
            while (SqlRead(1, out r))
            {
                DruP("p01", lp, r[0], r[1], r[2]);
                lp++;
            }
        }

        #endregion

        #region A00

        /// <summary>
        /// Runs the steps in the order their data needs: A90 must fill TDane before the header,
        /// field and table steps read it.
        /// </summary>
        public void A00()
        {
            raport = "DRUWR01";
            RunAlgor(raport, 90);
            Header(raport, 91);
            RunAlgor(raport, 92);
            RunAlgor(raport, 93);
            // Column 18 is the second copy of the description. When it is present, a "p02" label
            // row is printed, then the text in the second column through DruY.
            if (!IsEmpty(TDane[18]))
            {
                DruP("p02", "Opis:", "", "", "");
                DruY("p02", "", TDane[18], "", "");
            }
            FormatDot("p01", 3, -2);
        }

        #endregion

        #region Init

        /// <summary>
        /// Each Rtf call adds one column to the style named by its key. The text, font and
        /// alignment come from the call, along with a flag and three colours.
        /// </summary>
        public override void Init()
        {
            //head
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The header rows n01 and n02 use widths 4, 43, 43 and 12, the same as the p01 detail
            // rows, so the headers line up over the four values A93 prints.
            Rtf("n01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n01", "43X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n01", "43X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n01", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "43X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "43X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("n02", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            //podsumowanie gr1
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            //detail
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p01", "43X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "43X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The balance column uses a numeric mask that shows at least four decimals and at most
            // five, so 2 prints as 2.0000.
            Rtf("p01", "###########0.0000#", Fonts.CourierNew9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The wide second column of p02 carries the description that A00 passes to DruY.
            Rtf("p02", "68Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "43X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###########0.0000#", Fonts.CourierNew9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //podsumowanie gr0
            Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "70X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "40X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);


            Rtf("P02", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "69Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "43X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "###########0.0000#", Fonts.CourierNew9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //przygotowanie
            Rtf("v02", "15X", Fonts.Verdana8, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "32X", Fonts.Verdana8Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            Rtf("v02", "33X", Fonts.Verdana9, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Turns off the separator before the first column for the description-style and
            // field-style rows.
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("P02", false);

            // Applies the row layout and top and bottom borders to the detail rows; the header
            // rows get the same treatment further down.
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 4, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 4, 0, 2, 0, KnownColor.Black);

            FormatRow("p02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 0, 0, 2, 0, KnownColor.Black);
            FormatRow("P02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P02", 0, 0, 0, 2, 0, KnownColor.Black);

            FormatRow("n01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("n01", 0, 4, 0, 2, KnownColor.Black);
            BottomBorder("n01", 0, 4, 0, 2, 0, KnownColor.Black);
            TopBorder("n02", 0, 4, 0, 2, KnownColor.Black);
            BottomBorder("n02", 0, 4, 0, 2, 0, KnownColor.Black);

            SeparatorBeforeFirstColumn("v02", false);
            FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        }

        #endregion
    }
}
