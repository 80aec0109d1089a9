/*
 * Prints the inventory-differences report for the one difference record chosen by :NI04.id. A00
 * drives the print: it runs A90 to read the header row into TGr and open the positions query, then
 * A91 to print the title and commission block from TGr, and then checks ilosc_r after SqlSorti.
 * A01 prints one position with its value row and adds it into t2, and A02 prints the totals kept
 * in t2 followed by the signature lines. Init fixes the column widths, fonts and number formats of
 * every row style that DruP prints into. TGr, t2 and ilosc_r are the state shared by these steps,
 * so A90 has to run before anything reads TGr.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.N1.NaInw
{
    /// <summary>
    /// NI04DRU01 - Różnice inwentaryzacyjne
    /// </summary>
    public class NI04DRU01 : ReportBase
    {
        #region A90 - select czytaj
        /// <summary>
        /// Works in two steps on the same record id. First the header query runs and its row is
        /// read into TGr at once. Then the positions query is only set and opened. The TGr slots,
        /// as selected, are: 1–3 the inventory and count dates as dd.MM.yyyy text, 4–5 register
        /// code and name, 6 the chair, 7–9 the members, 10 the materially responsible person, and
        /// 11 the barcode flag.
        /// </summary>
        public void A90()
        {
            #region naglowek 
            // The filter roz.id = :NI04.id sits in the first JOIN's ON clause, so it limits the
            // result to the groups and registers of that one difference record.
            // coalesce(rej.b_kody,false) makes slot 11 false rather than NULL when the register
            // has no flag set, and A00 relies on that when it tests TGr[11].
            s1 = @"
            		SELECT '',
            				to_char(grp.d_inw, 'dd.MM.yyyy r.'),
            				to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
            				to_char(grp.d_spisu_do,'dd.MM.yyyy r.'),
            				rej.rejestr,
            				rej.nazwa,
            				grp.przewodniczacy,
            				grp.czlonek1,
            				grp.czlonek2,
            				grp.czlonek3,
            				grp.os_materialna,
            				coalesce(rej.b_kody,false)
            		FROM na_roznice_inw roz
            		JOIN na_grupy_inw grp ON roz.id_na_grupy_inw = grp.id AND roz.id = :NI04.id
            		JOIN na_rejestry rej ON grp.id_na_rejestry = rej.id
            	";
            SqlSetCommand(s1);
            SqlOpenQuery();
            // ReadSelect takes the header row here, before s1 is reused for the positions query
            // below, so TGr stays valid for A91 and A00.
            TGr = (object[]) ReadSelect();
            #endregion
            #region select o pozycje 
            s11 = @"
            		SELECT poz.lporz,
            			  slin.indek,
            			  poz.kod_kreskowy,
            			  slin.nazwa,
            			  jmiar.jmiar,
            			  cena,
            			  poz.i_spisana_n,
              			  round(cena*poz.i_spisana_n,2) as w_spisu_n,
            			  i_narzedziowni,
            			  round(cena*i_narzedziowni,2) as w_kartotek,
            			  case when i_roznic_n >0 then i_roznic_n else 0 end as nadwyzki_n,
              			  round(cena*(case when i_roznic_n >0 then i_roznic else 0 end),2) as w_nadwyzki_n,
            			  case when i_roznic_n >0 then 0 else -i_roznic_n end as niedobory_n,
              			  round(cena*(case when i_roznic_n >0 then 0 else -i_roznic_n end),2) as w_niedobory_n,
            			 (10000000+poz.lporz)::text as sort
            		FROM na_roznice_inw roz
            		JOIN na_roznice_inw_poz poz ON poz.id_na_roznice_inw = roz.id AND roz.id = :NI04.id
            		JOIN na_slin slin ON poz.id_na_slin = slin.id
            		JOIN na_jmiar jmiar ON slin.id_na_jmiar = jmiar.id
            		JOIN na_grupy_inw gr ON gr.id = roz.id_na_grupy_inw
            		ORDER BY sort
            	";
            #endregion
            #region select o pozycje - stara wersja (pod spodem)
            // The query yields 19 columns that A01 reads as t[0..18]. Index 5 is the price. Pairs
            // 6/7, 8/9, 10/11 and 12/13 are a quantity and its price value: counted and card-file
            // amounts for the tool store (_n) and for the lent-out items (_u). 14/15 are the
            // surplus and 16/17 the shortage. Every quantity passes through coalesce(...,0), so a
            // NULL prints and sums as 0.
            s1 = @"
            		SELECT poz.lporz,
            			  slin.indek,
            			  poz.kod_kreskowy,
            			  slin.nazwa,
            			  jmiar.jmiar,
            			  cena,
            			  coalesce(poz.i_spisana_n,0),
              			  round(cena*coalesce(poz.i_spisana_n,0),2),
            			  coalesce(i_narzedziowni,0),
            			  round(cena*coalesce(i_narzedziowni,0),2),
            			  coalesce(poz.i_spisana_u,0),
              			  round(cena*coalesce(poz.i_spisana_u,0),2),
            			  coalesce(i_uzytkowaniu,0),
            			  round(cena*coalesce(i_uzytkowaniu,0),2),
            			  case when coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0) >0 then coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0) else 0 end as nadwyzki_n,
              			  round(cena*(case when coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0) >0 then coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0) else 0 end),2) as w_nadwyzki_n,
            			  case when coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0) >0 then 0 else -(coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0)) end as niedobory_n,
              			  round(cena*(case when coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0) >0 then 0 else -(coalesce(i_roznic_n,0)+coalesce(i_roznic_u,0)) end),2) as w_niedobory_n,
            			 (10000000+poz.lporz)::text as sort
            		FROM na_roznice_inw roz
            		JOIN na_roznice_inw_poz poz ON poz.id_na_roznice_inw = roz.id AND roz.id = :NI04.id
            		JOIN na_slin slin ON poz.id_na_slin = slin.id
            		JOIN na_jmiar jmiar ON slin.id_na_jmiar = jmiar.id
            		JOIN na_grupy_inw gr ON gr.id = roz.id_na_grupy_inw
            		ORDER BY sort
            	";
            #endregion
            // No ReadSelect follows, so the positions result set is left open for the steps A00
            // runs after this method.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }
        #endregion
        // raport
        #region A91 - select raport
        public void A91()
        {
            #region parametry nagłówka
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "RÓŻNICE INWENTARYZACYJNE";
            raport_selekcja = true;
            // This reads TGr[4] and TGr[5], so A90 must already have filled TGr. With register 12
            // named Main, the line reads "MAGAZYN: 12 - Main".
            raport_nazwa_rm1 = "MAGAZYN: " + TGr[4] + " - " + TGr[5];
            raport_nazwa_rm2 = "";
            #endregion
            RunAlgor("NAGLOWEK1");
            #region nagłówek
            // The s01 columns follow the widths set in Init. Column 1 (17X) holds the left-hand
            // labels, column 2 (30X) the commission names, column 7 (28X) the right-hand labels
            // and column 8 (16X) the person and the count start and end dates, TGr[2] and TGr[3].
            DruP("s01", "", "Skład komisji inwentaryzacyjnej", "", "", "", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            DruP("s01", "", "Przewodniczący:", TGr[6], "", "", "", "", TGr[10], "");
            DruP("s01", "", "Członkowie:", TGr[7], "", "", "", "", "Spis rozpoczęto dnia", TGr[2]);
            DruP("s01", "", " ", TGr[8], "", "", "", "", "Spis zakończono dnia", TGr[3]);
            DruP("s01", "", "    ", TGr[9], "", "", "", "", "");
            LineMove(1,2);
            #endregion
            #region nagłówek 2
            // These twelve captions sit over the columns A01 fills. Lp., Indeks, Kod kreskowy,
            // Nazwa, J.m. and Cena come from t[0]–t[5]. The next four quantity columns come from
            // t[6], t[8], t[10] and t[12], and Nadwyżki and Niedobory from t[14] and t[16].
            DruP("p01", "Lp.", "Indeks", "Kod     ", "Nazwa", "J.m.", "Cena", "Ilość różnic", "narzędziownia", "Ilość różnic", "wypożyczona", "Nadwyżki", "Niedobory");
            DruP("p02", " ", " ",         "kreskowy","     ",   "    ","    ","ze spisu    ","z kartotek   ","ze spisu    ","z kartotek  ","        ", "         ");
            #endregion
        }
        #endregion
        // raport
        #region A00 - wydruk wartości
        public void A00() 
        {
            raport = "NI04DRU01";
            // The order matters: A90 fills TGr and opens the positions query, and A91 then prints
            // a header that reads TGr.
            RunAlgor(raport, 90);
            RunAlgor(raport, 91);
            Header(raport, 91);
            // TGr[11] comes from coalesce(rej.b_kody,false), so it is never NULL. When the
            // register does not use barcodes, the barcode column is hidden.
            if (!TGr[11]) ColumnHide("p02", "Kod kreskowy");
            // The totals in t2 are reset before any position is added, so every run of the report
            // starts its sums from zero.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            ilosc_r = 0;
            TOrder = Tabl(5);
            TKumul = Tabl(0);
            // ilosc_r is reset just above and raised only in A01. After this call it therefore
            // equals the number of positions printed.
            SqlSorti("t", TOrder, TKumul);
            #region lista pozycji
            // With no positions, a single "no differences" line is printed in place of the table,
            // followed by the signature captions and dotted lines.
            if ((ilosc_r == 0))
            {
                LineMove(2, "s01");
                DruP("s01", "", "Brak różnic inwentaryzacyjnych", "", "", "");
                LineMove(2, "s01");
                DruP("s01", "", "Podpis osoby rozliczającej", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "");
                DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "", "", "", " . . . . . . . . . . . . . . . . . . . . .");
            }
            #endregion
            // The same columns, 5 to 11, are given the setting for both the item row p03 and the
            // quantity-total row p05. These are the price column and the six quantity columns that
            // Init formats with four decimals in those two styles.
            FormatDot("p03", 5, -2);
            FormatDot("p05", 5, -2);
            FormatDot("p03", 6, -2);
            FormatDot("p05", 6, -2);
            FormatDot("p03", 7, -2);
            FormatDot("p05", 7, -2);
            FormatDot("p03", 8, -2);
            FormatDot("p05", 8, -2);
            FormatDot("p03", 9, -2);
            FormatDot("p05", 9, -2);
            FormatDot("p03", 10, -2);
            FormatDot("p05", 10, -2);
            FormatDot("p03", 11, -2);
            FormatDot("p05", 11, -2);            
        }
        #endregion
        // tablica
        #region A01 - Podstaw wartości z bazy do tablicy
        public void A01()
        {
            // The item row prints only the even quantity indices 6–16 after the price. The row
            // below it prints the matching odd values 7–17 in the same columns, with the caption
            // "Wartość=" placed in the price column.
            DruP("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[8], t[10], t[12], t[14], t[16]);
            DruP("p04", "", "", "", "", "", "Wartość=", t[7], t[9], t[11], t[13], t[15], t[17]);
            #region suma
            // Each position is added into t2 before the counter is raised. A02 later prints t2's
            // even indices 6–16 as quantity totals and its odd indices 7–17 as value totals.
            t2 = TablSum(t2, t);
            ilosc_r += 1;
            #endregion
        }
        #endregion
        // druk tablicy
        #region A02 - druk wartości
        public void A02() 
        {
            // p05 and p06 repeat A01's layout, quantities first and then values, so each total
            // falls under the column it sums.
            DruP("p05", "", "", "", "", "RAZEM ILOŚĆ", "", t2[6], t2[8], t2[10], t2[12], t2[14], t2[16]);
            DruP("p06", "", "", "", "", "RAZEM WARTOŚĆ", "", t2[7], t2[9], t2[11], t2[13], t2[15], t2[17]);
            #region Końcowe suma 
            p1 = 0;
            LineMin(7, "s01");
            LineMove(2, "s01");
            // The signature captions and dotted lines go into s01 columns 1 (17X) and 7 (28X).
            // Column 7 is the same one the header used for the materially responsible person.
            DruP("s01", "", "Podpis osoby rozliczającej", "", "", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "");
            DruP("s01", "", ". . . . . . . . . . . . . . . . . . . .", "", "", "", "", "", " . . . . . . . . . . . . . . . . . . . . .");            
            #endregion
        }
        #endregion
        #region Alg "A99" - Zmienne startowe
        public void A99()
        {
            x = 1;
        }
        #endregion A99
        #region Init - Wstępne ustawienia formatowania
        /// <summary>
        /// Rtf calls are grouped per row style, one per column in print order. Each p style gets
        /// twelve calls, one per value in its DruP rows, and each s style gets ten. The p widths
        /// add up to 140: 3+15+7+41+4+7×10.
        /// </summary>
        public override void Init()
        {
            // p00 repeats the p01 column widths and alignment but uses red colours.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "41X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "41X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p01 only columns 6 and 8 are right-aligned and not bold. Those are the two "Ilość
            // różnic" captions; every other header caption is centred and bold.
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "41X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "41X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Within the braces, the three sections follow the .NET custom numeric format layout
            // of positive;negative;zero. A zero price therefore prints as a single space, while
            // other prices show four decimals.
            Rtf("p03", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Quantity columns in p03 show at least four decimals, plus an optional fifth. In this
            // format the spaces act as literal characters, not as culture group separators.
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "41X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Value columns in p04 use two decimals, which matches the round(...,2) applied to
            // every value in the positions query.
            Rtf("p04", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "15X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In the total rows the name column narrows to 40X while the column after J.m. widens
            // to 11X. 40+11 equals 41+10, so the row still totals 140 and the figures stay under
            // the item columns.
            Rtf("p05", "40X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right,true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "15X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "40X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 prints the value totals with two decimals, the same as the per-item value row
            // p04.
            Rtf("p06", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.00#", Fonts.Arial8, Alignment.Right,true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // s00 matches the s01 widths in red. s01 holds the commission block, the empty-report
            // message and the signature lines.
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "30X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "28X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "16X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("s01", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "30X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "28X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "16X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Orientacja(true);
            #region SeparatorBeforeFirstColumn
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            #endregion
            #region p01 - ramka wierszy

            // p01 to p04 use the same border range, 0 to 12, for both top and bottom, covering all
            // twelve columns.
            FormatRow("p01",  2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p01",  0,12, 0, 2, KnownColor.Black);
            BottomBorder("p01",0, 12, 0, 2, 0, KnownColor.Black);
            #endregion
            #region p02 - ramka wierszy

            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p02", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);
            #endregion
            #region p03 - ramka wierszy

            FormatRow("p03", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p03", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);
            #endregion
            #region p04 - ramka wierszy

            FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p04", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 12, 0, 2, 0, KnownColor.Black);
            #endregion
            #region p05 - ramka wierszy

            FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p05", 0, 12, 0, 2, KnownColor.Black);
            // p05's bottom border and both p06 borders start at 4 rather than 0. Index 4 is the
            // column where A02 prints the RAZEM captions.
            BottomBorder("p05", 4, 12, 0, 2, 0, KnownColor.Black);
            #endregion
            #region p06 - ramka wierszy

            FormatRow("p06", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p06", 4, 12, 0, 2, KnownColor.Black);
            BottomBorder("p06", 4, 12, 0, 2, 0, KnownColor.Black);
            #endregion
            #region s00 - ramka wierszy

            SeparatorBeforeFirstColumn("s00", false);
            #endregion
            SeparatorBeforeFirstColumn("s01", false);
            // s01 gets its own row format, set after its separator setting, and draws no borders,
            // unlike the p styles.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew11, KnownColor.Black);

        }
        #endregion
    }
}
