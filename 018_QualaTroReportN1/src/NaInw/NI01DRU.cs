/*
 * Builds a printable inventory count sheet for a tool store as a blank form: only the company
 * header comes from the database, and the table rows are empty. Init registers column styles for
 * the table row kinds p00 to p04 and the text row kinds s00 and s01, plus margins, borders and row
 * formats. A00 sets up the columns and runs steps 90 and 91, whose numbers match A90 and A91. A90
 * loads one row of company data into the inherited TFirma, and A91 draws the page header,
 * committee lines and two-line column headings from it. A01 then prints 35 empty table rows, and
 * A02 closes with a total row and signature lines.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.N1.NaInw
{
    public class NI01DRU : ReportBase
    {
        /// <summary>
        /// Prepares, opens and reads the company query, passing the same slot 0 at every step so
        /// each call works on the statement set just before it. A91 reads TFirma at indexes 0 to 5
        /// and 10, which line up with nazwa1 through naznip and miejsc in the SELECT list.
        /// Reordering or dropping a column here shifts what the header prints.
        /// </summary>
        public void A90()
        {
            /****** Buforowania z definicji raportu       *******/
            /****** Pobranie danych z bazy                *******/
            // Tfirma  0 - Struktura SQL,1 - Otwarcie SQL, 2 - Dane SQL 
            SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ", 0);
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);
        }

        /// <summary>
        /// Draws the fixed header. The Draw calls that read TFirma depend on A90 having filled it
        /// first.
        /// </summary>
        public void A91()
        {
            /****** Wydruk nagłówka                       *******/
            Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 5, 5, 0);
            // The company lines all sit at x 5 and step down by 4 per line, at y 5, 9, 13, 17 and
            // 21, so an added line belongs at y 25.
            Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0);
            // Address and number share one line, joined with a single space; for example, values A
            // and 12 print as "A 12".
            Draw("STR", TFirma[3] + " " + TFirma[4], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);
            Draw("STR", TFirma[5], "Arial", 10, 0, 0, 0, 0, 5, 21, 0);
            // The place and date line goes at x 200, to the right of the company block. It is the
            // only call here with an extra trailing argument, 1, and its date is left as dots to
            // fill in by hand.
            Draw("STR", TFirma[10] + ",dn. ...................", "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);
            // The title and register lines start at x 50. Only the title passes 1 in the fifth
            // argument, where every other Draw call passes 0.
            Draw("STR", "ARKUSZ SPISU NARZĘDZIOWNI NR ....... NA DZIEŃ ..............", "Verdana", 10, 1, 0, 0, 0, 50, 15, 0);
            Draw("STR", "REJESTR: ....... - ............................", "Verdana", 10, 0, 0, 0, 0, 50, 20, 0);
            // This is the only call with the NRS kind rather than STR, placed at x 175, y 12,
            // between the place line and the title.
            Draw("NRS", "Strona + | Strona .... / ....", "Verdana", 10, 0, 0, 0, 0, 175, 12, 0);
            /**** Wstawienie pustego wiersza  ****/ LineMove(1, 25);
            /****** Wydruk Linie podsumowujace            *******/
            DruP("s01", "", "Skład komisji inwentaryzacyjnej", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            // Each s01 call here passes four or five values against the six s01 styles defined in
            // Init. The dotted runs are blank fields for handwriting.
            DruP("s01", "", "Przewodniczący:", ". . . . . . . . . . . . . . . . . . . . . . . . . . . .", "", ". . . . . . . . . . . . . . . . . . . . . . . .");
            DruP("s01", "", "Członkowie:", ". . . . . . . . . . . . . . . . . . . . . . . . . . . .", "Spis rozpoczęto dnia", ". . . . . . . . . . . . . .");
            DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . . . . . . . . . .", "Spis zakończono dnia", ". . . . . . . . . . . . . .");
            DruP("s01", "", "    ", ". . . . . . . . . . . . . . . . . . . . . . . . . . . .", "");
            /**** Wstawienie pustego wiersza  ****/ LineMove(1, 2);
            /****** Wydruk nazwy kolumn                   *******/
            DruP("p01", "Lp.", "Indeks", "Kod     ", "Nazwa", "J.m.", "Ilość spisana", "Ilość spisana", "Opis");
            // The second heading row completes the two-line column titles, pairing with p01 above
            // by position: "Kod" over "kreskowy", and "Ilość spisana" over "narzędziownia" or
            // "wypożyczenie".
            DruP("p02", "   ", "      ", "kreskowy", "     ", "    ", "narzędziownia", "wypożyczenie ", "    ");
        }

        /// <summary>
        /// Drives the report in a fixed order: column setup, then steps 90 and 91, then the header,
        /// then the sort.
        /// </summary>
        public void A00()
        {
            // The eight ColumnHide entries, p00 to p07, carry labels matching the eight column
            // positions used by the p01 headings and by every table row DruP call. All of them
            // pass true.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Indeks", true);
            ColumnHide("p02", "Kod kreskowy", true);
            ColumnHide("p03", "Nazwa", true);
            ColumnHide("p04", "Jednostka miary", true);
            ColumnHide("p05", "Ilość spisana narzędziownia", true);
            ColumnHide("p06", "Ilość spisana wypożyczenie", true);
            ColumnHide("p07", "Opis", true);

            raport = "NI01DRU";
            // The order matters: 91 matches A91, which reads TFirma, and 90 matches A90, which
            // fills it.
            RunAlgor(raport, 90);
            RunAlgor(raport, 91);
            // Header receives the same report name and the same step number, 91, that was just run
            // to draw the header content.
            Header(raport, 91);

            /**** Otwarcie zbiorów TOrder,TKumul   ****/
            TOrder = Tabl(0);
            // TOrder and TKumul both come from Tabl(0) and go straight to SqlSorti, with the
            // target named "t".
            TKumul = Tabl(0);
            // sortowanie tablicy wynikowej wg porzadku TOrder, pogrupowanie wg TKumul 
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Prints exactly 35 blank p03 rows, for i from 0 to 34, each with eight empty values for
        /// the eight p03 columns. Changing 35 changes the number of ruled lines on the sheet.
        /// </summary>
        public void A01()
        {
            for (int i = 0; i < 35; i++)
                DruP("p03", "", "", "", "", "", "", "", "");

        }


        /// <summary>
        /// Closes the table with one p04 row: RAZEM sits in the fourth position under "Nazwa", and
        /// both quantity columns are left empty. The s01 signature block follows.
        /// </summary>
        public void A02()
        {
            DruP("p04", "", "", "", "RAZEM", "", "", "", "");
            LineMove(2, "s01");
            // The signature rows follow the same pattern as the committee lines in A91: a label in
            // the second value, dots in the third, and the right-hand label and dots after.
            DruP("s01", "", "Podpis komisji inwentaryzacyjnej", "", "Podpis osoby materialnie odpowiedzialnej", "");
            DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", "", " . . . . . . . . . . . . . . . . . . . . .");
            DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
            DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
        }

        /// <summary>
        /// Only sets the inherited x to 1; nothing else runs at this step.
        /// </summary>
        public void A99()
        {
            /**** Stronnicowanie koncowe  ******/
            x = 1;
        }

/************************************************************/
/*** Inicjowanie wydruku                                  ***/

        public override void Init()
        {

            /**** tablica z definicjami stylów kolumn         ****/
            /****  Zakladka: p00                             ****/            
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            // The Rtf calls for one row kind come in column order. p00 gets eight, matching the
            // eight values each table row DruP call passes.
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("p00", "32X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            /****  Zakladka: p01                             ****/            
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            // p01 and p02 share the widths 3, 12, 14, 33, 4, 10, 10 and 16, so the two heading
            // rows line up. In the same positions, p00 uses 11, 13, 32 and 15 where these use 12,
            // 14, 33 and 16.
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p01", "33X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p01", "16X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            /****  Zakladka: p02                             ****/            
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p02", "33X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p02", "16X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            /****  Zakladka: p03                             ****/            
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            // Unlike the centred heading rows, the body rows p03 align Lp., Indeks, Nazwa and J.m.
            // to the left and keep the barcode and Opis columns centred.
            Rtf("p03", "12X", Fonts.Arial8, Alignment.Left, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p03", "14X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p03", "33X", Fonts.Arial8, Alignment.Left, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            // The two quantity columns switch from a character width to a numeric pattern with
            // right alignment. p04 repeats the same pattern, so its totals line up under the body
            // rows.
            Rtf("p03", "### ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p03", "### ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p03", "16X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            /****  Zakladka: p04                             ****/            
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            // p04, the RAZEM row, passes false in the fourth argument for Lp., Indeks and Nazwa,
            // where p03 passes true.
            Rtf("p04", "12X", Fonts.Arial8, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p04", "14X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p04", "33X", Fonts.Arial8, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Left, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p04", "### ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p04", "### ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("p04", "16X", Fonts.Arial8, Alignment.Center, true, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            /****  Zakladka: s00                             ****/            
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Center, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            // s00 and s01 each have six columns with the widths 4, 17, 34, 17, 34 and 34 in
            // Arial9. They differ only in colour, red for s00 and black for s01.
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Red, KnownColor.Red, KnownColor.White); 
            /****  Zakladka: s01                             ****/            
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Center, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, 
                KnownColor.Black, KnownColor.Black, KnownColor.White); 


            /**** Ustawienia stylow kolumn danej tabeli    ******/
            // Marginesy  ustawienia ogólne
            MarginesInit(0, 5, 5, 2);
            // ustawienia ogólne bez tabel
            SeparatorBeforeFirstColumn("p04", false);
            // ustawienia tabeli p01
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            // The heading row p01 gets borders on all sides, as do p02 and p03. Its FormatRow
            // passes 2 in the second argument, where p02 to p04 pass 1.
            TopBorder("p01", Border.All, 8, 0, 2, KnownColor.Black);
            BottomBorder("p01", Border.All, 8, 0, 2, 0, KnownColor.Black);
            // ustawienia tabeli p02
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p02", Border.All, 8, 0, 2, KnownColor.Black);
            BottomBorder("p02", Border.All, 8, 0, 2, 0, KnownColor.Black);
            // ustawienia tabeli p03
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p03", Border.All, 8, 0, 2, KnownColor.Black);
            BottomBorder("p03", Border.All, 8, 0, 2, 0, KnownColor.Black);
            // ustawienia tabeli p04
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            // The RAZEM row uses Border.Up for both its top and bottom border calls, instead of
            // Border.All.
            TopBorder("p04", Border.Up, 8, 0, 2, KnownColor.Black);
            BottomBorder("p04", Border.Up, 8, 0, 2, 0, KnownColor.Black);
            // ustawienia ogólne bez tabel
            SeparatorBeforeFirstColumn("s00", false);
            // s00 and s01 join p04 in passing false to SeparatorBeforeFirstColumn; the p01 to p03
            // rows make no such call.
            SeparatorBeforeFirstColumn("s01", false);
            // set description s01 lines
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
