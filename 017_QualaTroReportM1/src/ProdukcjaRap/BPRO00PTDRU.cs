/*
 * Builds a printable table of the lines of one production project offer chosen on panel PRO00P,
 * with a closing totals row. A00 drives the run. It reads the selected id and the offer's currency
 * into idf and TW, then calls RunAlgor and Header with 90 and 91, which match A90 (company data
 * and the line query) and A91 (the column header row). Next it sorts into t and prints the totals.
 * A01 takes one row of t, prints it and adds it to netto, vat and wartosc. Init sets the column
 * formats that each DruP row style uses.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    /// <summary>
    /// Methods share state through inherited fields: A00 sets idf and TW, which A90 and A91 read.
    /// A00 zeroes netto, vat and wartosc, A01 adds to them, and A00 prints them.
    /// </summary>
    public class BPRO00PTDRU : ReportBase
    {
        /// <summary>
        /// Loads the company header data into TFirma, then prepares and opens the query for the
        /// offer lines of idf. The ten columns of that query are what A01 reads as t[0] to t[9].
        /// </summary>
        public void A90()
        {
            // Only opis_krs is wrapped in coalesce; the other twelve columns come back as stored.
            SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip FROM iksys.v_firma_fak ");
            SqlOpenQuery();
            TFirma = (object[])ReadSelect();
            // Only lines with druk true are selected, and ordering by lporz and then poz.id keeps
            // lines that share an lporz in a fixed order. When an index exists it is prefixed to
            // the name with a newline. Value is quantity times price rounded to 2 places; VAT is
            // that rounded value times st_vat_n over 100, rounded again. For example, 3 at 10.50
            // gives 31.50, and with st_vat_n 23 the VAT is 7.245, stored as 7.25. A missing price,
            // quantity or rate yields 0, and a missing currency yields PLN.
            s_p = @"
            		SELECT
            			poz.lporz,
            			null::text,
            			coalesce(sl.indek||E':\n','')||poz.nazwa,
            			jmiar.jmiar,
            			coalesce(poz.ilosc,0),
            			coalesce(poz.cena,0.00)::numeric(12,2) as cena,
            			coalesce(round(poz.ilosc*coalesce(poz.cena,0),2),0) as wartosc,
            			coalesce(st_vat,''),
            			coalesce(round(round(poz.ilosc*coalesce(poz.cena,0),2)*sv.st_vat_n/100.00,2),0) as wartosc_vat,
            			coalesce(w.symbw,'PLN')
            		FROM produkcja.projekt_oferty_spec poz
            		LEFT JOIN mg_slin sl on sl.id=poz.id_mg_slin
            		LEFT JOIN produkcja.projekt_oferty p on p.id=poz.id_projekt_oferty
            		LEFT JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id
            		LEFT JOIN sl_vat sv on sv.id=poz.id_sl_vat
            		LEFT JOIn ks_waluta w on w.id=p.id_ks_waluta
            		WHERE poz.druk=true and id_projekt_oferty=:_idf
            		ORDER BY lporz,poz.id
            		";
            SqlSetCommand(s_p);
            // idf is set in A00 from the panel id and is bound as a long.
            SqlAddParameterT<long>("_idf", idf);

            SqlOpenQuery();
        }

        public void A91()
        {
            // Prints nine header cells, matching the nine p21 columns in Init. TW[0] is the offer
            // currency symbol, so the net price and value headers end with it, while the VAT
            // amount header does not.
            DruP("p21", "Lp.", "Nazwa", "JM", "Ilość", "Cena\n netto " + TW[0], "Wartość \n netto " + TW[0], "%\n VAT ", "Kwota\n VAT ", "Wartość\n brutto" + TW[0]);
        }
        public void A00()
        {
            // Columns 6 to 9 of p are hidden before the header, rows or totals are printed.
            ColumnHide("p", 6);
            ColumnHide("p", 7);
            ColumnHide("p", 8);
            ColumnHide("p", 9);
            // TGr[0] is the offer id selected on PRO00P. It drives both the currency lookup here
            // and, through idf, the line query in A90.
            TGr = (object[])ReadFieldPanel("PRO00P", "id");
            // pobranie waluty
            SqlSetCommand("select coalesce(w.symbw,'PLN') from produkcja.projekt_oferty p left join ks_waluta w on w.id=p.id_ks_waluta where p.id=:id");
            SqlAddParameterT<long>("id", TGr[0]);
            SqlOpenQuery();
            // An offer without a currency gets PLN, the same fallback the line query uses.
            TW = (object[])ReadSelect();
            idf = TGr[0];



            // idf and TW are assigned above because A90 reads idf and A91 reads TW[0]. The 90 and
            // 91 passed here match those method names.
            raport = "BPRO00PTDRU"; RunAlgor(raport, 90); Header("BPRO00PTDRU", 91);
            // Totals are reset before sorting so that the sums from A01 cover only this run.
            netto = 0; vat = 0; wartosc = 0;
            TOrder = Tabl(0); TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            // In the totals row, RAZEM sits in the price column and the sums sit in the net, VAT
            // and gross columns, which Init makes bold for p02. The quantity and rate cells stay
            // empty.
            DruP("p02", "", "", "", "", "RAZEM", netto, "", vat, wartosc);
        }
        /// <summary>
        /// Gross is net value plus VAT amount, for example 31.50 + 7.25 = 38.75.
        /// </summary>
        public void A01() // tworzenie tabelki wielu egzemplarzy raportu
        {
            wbrutto = t[6] + t[8];
            // The row is printed twice, with i set to 0 and then 1 before AutoMin. DTVAdd and the
            // totals run after the loop, so each line is counted once.
            for (int n = 0; n < 2; n++)
            {
                i = n;
                AutoMin(i);
                DruP("p01", t[0], t[2], t[3], t[4], t[5], t[6], t[7], t[8], wbrutto);
            };

            // Net value is collected per VAT rate text under STAWKA, and the VAT amount under a
            // single RAZEM key.
            DTVAdd("STAWKA", t[7], t[6]);
            DTVAdd("RAZEM", "RAZEM", t[8]);

            // These sums are what A00 prints in the p02 row once sorting ends.
            netto += t[6];
            vat += t[8];
            wartosc += wbrutto;

        }

        /// <summary>
        /// Declares nine columns per row style, in the order DruP fills them. The p00 and P00
        /// styles have identical red settings.
        /// </summary>
        public override void Init()
        {
            Rtf("p00", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "28X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // Column order follows the p01 call in A01: number, name, unit, quantity, price, net
            // value, rate, VAT amount, gross.
            Rtf("p01", "2X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three semicolon-separated sections cover positive, negative and zero values, so
            // a zero amount prints as a blank.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Bold is used for the name column and for the price, net, VAT and gross columns,
            // where A00 places RAZEM and the three totals.
            Rtf("p02", "2X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "30X", Fonts.Arial9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P00", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "28X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // P01 matches p01 except for the name column, which uses 30X instead of 30Y.
            Rtf("P01", "2X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "30X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // These are the header cells A91 prints; p22 below repeats the same column settings.
            Rtf("p21", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "41X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "41X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Within each pair, p01 and p02 differ only in the second FormatRow argument (1 versus
            // 4), as do p22 and p21. Their border calls are the same.
            Rozmiar(0, 0);
            FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 9, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 9, 1, 4, 0, KnownColor.Black);
            TopBorder("p02", 0, 9, 0, 4, KnownColor.Black);
            BottomBorder("p02", 0, 9, 1, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 9, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 9, 2, 2, 0, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 9, 0, 4, KnownColor.Black);
            BottomBorder("P01", 0, 9, 1, 4, 0, KnownColor.Black);
        }
    }
}
