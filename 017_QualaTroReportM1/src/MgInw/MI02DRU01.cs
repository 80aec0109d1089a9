/*
 * Builds a printed stock-count sheet for one inventory sheet record: a header with company, sheet,
 * warehouse and commission data, one table row per sheet position, then a closing block with the
 * last position number and signature lines. A00 drives the run. It resets the counters, runs
 * report step 90 and stops if no sheet was found, then runs step 91 for the header and hands the
 * open positions query to SqlSorti. A01 prints one position row from t per call, adds its quantity
 * to suma and keeps its number in lpa1, which A02 prints before resetting its own counters. Init
 * sets up the row styles (p.., P.., s..) that every DruP/DruY call refers to by name.
 */
namespace QualaTro.Report.M1.MgInw
{
    /// <summary>
    ///  Arkusz spisu z natury
    /// </summary>
    public class MI02DRU01 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Of these four counters, only lpa1 carries data: A01 stores the last printed position
        /// number in it and A02 prints it. lpa0, lps0 and lps1 are only ever set to zero in this
        /// class.
        /// </summary>
        public object lpa0;
        public object lpa1;
        public object lps0;
        public object lps1;

        /// <summary>
        /// Ustawia tablicę do drukowania
        /// </summary>
        public void A90()
        {
			// The company row read here goes into TFirma. It is the only query in this method
			// whose result is not checked with IsSelect.
			SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ");
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);

            //Wyszukuj ARKUSZE
			s1 = @"
            		SELECT coalesce(ark.nr_zrodlowy,ark.nr_arkusza::text|| coalesce(grp.opis_numeru_ark,''),''), 
                        to_char(grp.d_inw, 'dd.MM.yyyy r.'), 
                        to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), 
                        mag.magazyn,
            			mag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3,
            			grp.os_materialna,
                          grp.rodzaj,
                          grp.sposob,
                          grp.osoba_obecna1,
                          grp.osoba_obecna2,
                          grp.opis_numeru_ark 
            		FROM mg_asn_bc ark
            		JOIN mg_grupy_inw grp ON ark.id_mg_grupy_inw = grp.id AND ark.id = :MI02.id
            		JOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id
            	";
            // The sheet query is chosen by the MI02.id parameter and joins the sheet to its
            // inventory group and warehouse. TGr column order is 0 sheet number, 1 inventory date,
            // 2 and 3 count start and end dates, 4 and 5 warehouse code and name, 6 chairman, 7 to
            // 9 members, 10 materially responsible person, 11 kind, 12 method, 13 and 14 other
            // persons present. Column 0 takes the source number when set, otherwise the sheet
            // number plus the optional suffix, otherwise an empty string.
            SqlSetCommand(s1);


            SqlOpenQuery(0);
            TGr = ReadSelect(0);

            // With no matching sheet, the positions query is never opened. A00 checks the same
            // IsSelect right after this step and stops before the header or any rows are printed.
            if (!IsSelect)
            {
                return;
            }

            //Wyszukuj POZYCJE
			s1 = @"
            		SELECT ark_poz.lporz, slin.indek, slin.nazwa, jmiar.jmiar, coalesce(ark_poz.ilosc,0),
            			(10000000+lporz)::text as sort
            		FROM v_mg_asn_bc ark
            		JOIN mg_asn_bc_poz ark_poz ON ark_poz.id_mg_asn_bc = ark.id AND ark.id = :MI02.id
            		JOIN mg_slin slin ON ark_poz.id_mg_slin = slin.id
            		JOIN mg_jmiar jmiar ON slin.id_mg_jmiar = jmiar.id
            		ORDER BY sort
            	";
            // The sort column pads lporz by adding 10000000 before turning it into text, so text
            // order matches number order. For example 9 becomes "10000009" and 10 becomes
            // "10000010", which sort correctly, whereas "10" would come before "9". Quantity is
            // coalesced to 0 so that A01 can add t[4] to suma without a null. Column order is 0
            // lporz, 1 index, 2 name, 3 unit, 4 quantity, 5 sort key.
            SqlSetCommand(s1);

            // The query is opened but not read here. A00 later reads it through SqlSorti, which
            // sorts on column 5.
            SqlOpenQuery(0);
        }


        /// <summary>
        /// Drukuje nagłówek arkusza
        /// </summary>		
        public void A91()
        {
            // These flags set the common page header before NAGLOWEK0 runs. Report name and date
            // lines are blanked and the selection line is switched off, so this method draws the
            // sheet title itself.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_selekcja = false;
            raport_data = false;
            RunAlgor("NAGLOWEK0");

            // Labels for the inventory kind and method go at x 160 on rows 14 and 19, and their
            // values go just to the right at x 161 on the same rows.
            Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 8, 0, 0, 0, 0, 160, 14, 0, 1);
            Draw("STR", "Sposób przeprowadzenia:", "Verdana", 8, 0, 0, 0, 0, 160, 19, 0, 1);
            // When the kind (TGr[11]) or method (TGr[12]) is empty, a dotted line is drawn instead
            // so the field can be filled in by hand on paper.
            if (!IsEmpty(TGr[11]))
            {
                Draw("STR", TGr[11], "Verdana", 8, 0, 0, 0, 0, 161, 14, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 161, 14, 0, 0);
            }

            if (!IsEmpty(TGr[12]))
            {
                Draw("STR", TGr[12], "Verdana", 8, 0, 0, 0, 0, 161, 19, 0, 0);
            }
            else
            {
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 161, 19, 0, 0);
            }

            // With y at 13, the title, inventory date and warehouse lines fall on rows 28, 33 and
            // 38.
            y = 13;
            Draw("STR", "ARKUSZ SPISU Z NATURY NR " + ToString(TGr[0]), "Verdana", 10, 1, 0, 0, 0, 70, 15 + y, 0);
            Draw("STR", "DATA INWENTARYZACJI " + TGr[1], "Verdana", 10, 1, 0, 0, 0, 70, 20 + y, 0);
            Draw("STR", "MAGAZYN: " + TGr[4] + " - " + TGr[5], "Verdana", 10, 0, 0, 0, 0, 70, 25 + y, 0);
            LineMove(1, 10);
            // The s01 rows hold label and value pairs. Commission members go in the third column
            // and the materially responsible person and other persons present go in the fourth,
            // using TGr indexes 6 to 10, 13 and 14.
            DruP("s01", "", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            DruP("s01", "", "Przewodniczący:", TGr[6], TGr[10], "");

            DruP("s01", "", "Członkowie:", TGr[7], "Inne osoby obecne przy spisie:", "");
            // Each blank-label row continues the member list with TGr[8] and TGr[9], paired with
            // the two other persons present, TGr[13] and TGr[14].
            DruP(
                "s01",
                "",
                " ",
                TGr[8],
                TGr[13],
                "");
            DruP(
                "s01",
                "",
                "    ",
                TGr[9],
                TGr[14],
                "");

            DruP("s01", "", "Spis rozpoczęto dnia: " + TGr[2], "", "Spis zakończono dnia: " + TGr[3], "");
            LineMove(1, 1);
            // p01 is the column caption row, and p02 prints an empty row directly under it in the
            // same five columns.
            DruP("p01", "Lp.", "Indeks", "Nazwa", "J.m.", "Ilość");
            DruP("p02", "   ", "      ", "     ", "    ", "     ");
        }



        /// <summary>
        /// Ukrywa kolumny
        /// </summary>
        public void A00()
        {
            // The hide calls cover style names p00 to p04, each with a caption. The captions are
            // Lp, index, name, unit and quantity.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Indeks", true);
            ColumnHide("p02", "Nazwa", true);
            ColumnHide("p03", "Jednostka miary", true);
            ColumnHide("p04", "Ilość", true);
            // Counters are cleared on every run, so a second print from the same instance does not
            // carry over the previous total or last position number.
            suma = 0;
            lpa0 = 0;
            lps0 = 0;
            lpa1 = 0;
            lps1 = 0;
            p1 = 0;
            p3 = 0;
            p2 = 36;
            // raport is this class's name and is reused for step 90, step 91 and Header, so those
            // calls address this report's own steps.
            raport = "MI02DRU01";
            RunAlgor(raport, 90);
            // IsSelect here reflects the last query of step 90. When no sheet matched, nothing
            // after this point runs: no header, no sort and no rows.
            if (!IsSelect)
            {
                return;
            }
            RunAlgor(raport, 91);
            Header(raport, 91);
            // Tabl(5) names the sort-key column built in A90's positions query and Tabl(0) the
            // position number column. Both are passed with the open query to SqlSorti under the
            // name "t", the same name A01 reads its row from.
            TOrder = Tabl(5);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }


        /// <summary>
        /// kolumny
        /// </summary>
        public void A01()
        {
            // p1 counts printed rows. A00 starts it at 0 and A02 sets it back to 0.
            p1++;
            // The five values follow the column order of A90's positions query: number, index,
            // name, unit, quantity. The trailing blank fills the extra slot.
            DruY(
                "p03",
                t[0],
                t[1],
                t[2],
                t[3],
                t[4],
                " ");
            // t[4] is never null because the query coalesces it to 0. suma is added to here but is
            // not printed in the RAZEM row.
            suma += t[4];
            // Only the last value survives, so after the final row lpa1 holds the number of the
            // last position printed. A02 prints it as the position at which the count ended.
            lpa1 = t[0];
        }



        /// <summary>
        /// Wykonuje podsumowanie
        /// </summary>		
        public void A02()
        {
            // The RAZEM row uses the p04 style. Its quantity cell is a blank string.
            DruP("p04", "", "", "RAZEM", "", " ");
            DruP("s01", "", "Spis zakończono na pozycji " + ToString(lpa1), "", "", "");
            p1 = 0;
            // LineMove and LineMin are given the s01 style before the signature block, which is
            // printed in that same style.
            LineMove(2, "s01");
            LineMin(5, "s01");
            DruP("s01", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "Podpis osoby materialnie odpowiedzialnej", "");
            DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", ". . . . . . . . . . . . . . . . . . . . .", " ");
            DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
            // lpa0 and lps0 are cleared here, but lpa1 and suma keep their values until A00 runs
            // again.
            lpa0 = 0;
            lps0 = 0;
        }



        /// <summary>
        /// Wyzwalacz zmiany strony
        /// </summary>
        public void A99()
        {
            // The only effect is setting x to 1. The method does nothing else with page state.
            x = 1;
        }


        /// <summary>
        /// Ustawia formatowanie wierszy
        /// </summary>
        public override void Init()
        {
            // Rtf
            Rtf("p00", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Each style gets five column specs in order. For the table styles these are position
            // number, index, name, unit and quantity, matching the five DruP/DruY values.
            Rtf("p00", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "45X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "45X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 and p02 are the centred black caption styles used for the table header row and
            // the blank row under it.
            Rtf("p01", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "45X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "45X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 is the style of the data rows printed by A01. Text columns are left-aligned in
            // 8-point Arial, and the fifth spec is a numeric pattern aligned right.
            Rtf("p03", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "17X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "45Y", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "5X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "4X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "17X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "45X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "5X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 styles the RAZEM row. Its first and third columns are given false where the
            // others have true.
            Rtf("p04", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "45X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleRight, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // s00 and s01 both define five columns of 3 or 4, 17, 34, 17 and 34. They differ only
            // in colour and first-column alignment. s01 is the style of all header and signature
            // label rows.
            Rtf("s00", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "34X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s00", "34X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("s01", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "34X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "17X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("s01", "34X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.MiddleLeft, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // Separator
            SeparatorBeforeFirstColumn("p04", false);

            // Formatowanie wiersza
            FormatRow("p01", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p01 and p02 get top and bottom borders with the same values, so the caption row and
            // the blank row below it form one framed block.
            TopBorder("p01", 0, 5, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 5, 2, 2, 0, System.Drawing.KnownColor.Black);

            // Formatowanie wiersza
            FormatRow("p02", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 5, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 5, 2, 2, 0, System.Drawing.KnownColor.Black);

            // Formatowanie wiersza lini.
            FormatRow("p03", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p03 and P03 borders start with 0 in the fourth argument where p01 uses 2, so data
            // rows are framed differently from the caption rows.
            TopBorder("p03", 0, 5, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 5, 0, 2, 0, System.Drawing.KnownColor.Black);

            // Formatowanie wiersza lini.
            FormatRow("P03", 0, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("P03", 0, 5, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("P03", 0, 5, 0, 2, 0, System.Drawing.KnownColor.Black);

            // Formatowanie wiersza
            FormatRow("p04", 1, 0, 0, 3, 3, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p04 borders use 2 and 3 where the other rows use 0 and 2.
            TopBorder("p04", 2, 5, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p04", 2, 5, 0, 3, 0, System.Drawing.KnownColor.Black);

            // Separator
            SeparatorBeforeFirstColumn("s00", false);
            // s01 disables the separator before the first column, like s00 and p04. Its row format
            // is also set with 0 and 6 in its two spacing arguments where the table rows use 2 and
            // 2.
            SeparatorBeforeFirstColumn("s01", false);
            FormatRow("s01", 2, 0, 0, 0, 6, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
        }
    }
}
