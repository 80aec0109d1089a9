/*
 * Lists invoice lines from ks_faz and ks_faz_poz, each joined through kontr_perso to its
 * contractor's name and NIP. It prints them as a report or, when the checkbox parameter is ticked,
 * as an Excel sheet. A99 registers the selection parameters, and A90 splices any WarSelekt
 * condition into the query's WHERE clause. A00 drives a run: it defaults nazwa_excel, opens the
 * query through A90, prints the headers via A91 and Header, then passes the result set to SqlSorti
 * under the name "t". A01 prints one row from t with the p01 layout, and Init defines the row
 * layouts and page setup those print calls name.
 */
using QualaTro.Algor;
using System;
using System.Drawing;

namespace QualaTro.Report.F1.Zakup1
{
    /// <summary>
    /// Each print call names a row layout by its string key, so every key used in A00, A91 and A01
    /// needs matching Rtf definitions in Init.
    /// </summary>
    public class RAPORTSLASEZT : ReportBase
    {

        /// <summary>
        /// The shared fields set first supply the common arguments of every WARS call. A call that
        /// passes its own literal in that position, such as the year's "=" and rok or the
        /// checkbox's 1, uses that value for that parameter only.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;

            varName = "kon";
            fieldName = "kontr.nip";  //z jakiego pola dane do tego parametru
            parName = "nip";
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
            // Unlike the date and text parameters, the year is given the operator "=" with rok as
            // its value rather than the empty oper and equal. It passes 4 where the others pass
            // maxLength.
            WARS("Currency", 4, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kf.rok_fak", "kf.rok_fak", "kf.rok_fak", widocznosc, "Rok faktur", foreColor, backColor1, backColor2, gradientStyle, "=", rok, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_dowodu", "kf.d_dowodu", "d_dowodu", widocznosc, "Data faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The second column string uses the aliases kf and k from A90's query (kf.d_dowodu,
            // k.nip, k.skrot, k.nr_kontr). Renaming an alias in the query means changing it here
            // as well.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nip", "k.nip", "nip", widocznosc, "NIP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skrot", "k.skrot", "skrot", widocznosc, "Skrót kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_kon", "k.nr_kontr", "nr_kon", widocznosc, "Numer kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The checkbox passes empty column strings, 1 for both dropDownStyle and widocznosc,
            // and "=" with "0" as its value. Its name matches nazwa_excel, which A90, A00 and A01
            // read to choose Excel output.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "nazwa_excel", "", "", 1, "Utworzyć plik excel?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);



        }


        /// <summary>
        /// Builds the listing query, narrows it by WarSelekt when one is set, opens it as query 0
        /// and, if Excel output was chosen, opens the workbook afterwards.
        /// </summary>
        public void A90()
        {
            // The twelve selected columns are read by position in A01 as t[0] to t[11], so adding
            // or reordering a column means updating A01 and the p01/P01 layouts. The name joins
            // three coalesced parts with spaces, so missing parts leave their separators: nazwa1
            // 'ABC' with the other two null gives "ABC" followed by two spaces. The left joins
            // keep invoices that have no positions or no contractor, with those columns null. Rows
            // whose anul is null count as not annulled. Rows are ordered by invoice year, invoice
            // lp and position id.
            s1 = @"SELECT
            		coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,'') as nazwa,
            		k.nip as NIP,
            		kfp.kwotaw as kwota_wal,
            		kfp.k_netto as netto_pln,
            		kfp.k_vat as vat,
            		kfp.ilosc,
            		kfp.kurs,
            		kfp.konto_wn,
            		kfp.konto_ma,
            		kf.lp_fak::text||' / '||kf.rok_fak::text as lp_fak,
            		kf.nr_dowodu,
            		to_char(kf.d_dowodu,'DD-MM-YYYY') as data
            	FROM ks_faz kf
            	left JOIN ks_faz_poz kfp ON kf.id= kfp.id_ks_faz
            	LEFT JOIN kontr_perso kp ON kf.id_kontr_perso =kp.id
            	LEFT JOIN kontr k ON kp.id_kontr =k.id
            	WHERE coalesce(anul,false)=false
            	ORDER BY kf.rok_fak, kf.lp_fak, kfp.id
            		";

            // Replace acts on every occurrence of "WHERE", and the query text holds one, so the
            // condition is placed ahead of the anul test. For example, WarSelekt "k.skrot='ABC'"
            // yields "WHERE k.skrot='ABC' AND coalesce(anul,false)=false". Any uppercase WHERE
            // added to the query, such as in a subquery, would receive the same condition.
            if (WarSelekt != "")
            {
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }

            SqlSetCommand(s1);
            SqlOpenQuery(0);
            // The Excel file is opened only after the query is open, and only when the checkbox
            // value is true.
            if (nazwa_excel)
                OpenExcel("zakup1.xls", "", "");
        }

        /// <summary>
        /// Sets the report header flags and title, runs the NAGLOWEK1 algorithm, and then prints
        /// the two column-header rows.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Rejestracja faktur";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1");

            // p22 is printed before p21, so the label row comes above the second line of captions.
            // Each row passes twelve values, one for each of the twelve cells Init defines for
            // these keys.
            DruP("p22", "Nazwa", "NIP", "Netto", "Kwota", "VAT", "Ilość", "Kurs", "Konto1", "Konto2", "LP", "Numer", "Data");
            DruP("p21", "Kontrahenta", "", "$$", "PLN", "", "", "", "", "", "faktury", "faktury", "faktury");
        }

        /// <summary>
        /// Runs the whole report in a fixed order: layout registration, defaults, query, headers,
        /// then row iteration.
        /// </summary>
        public void A00()
        {
            // Registers the two header layouts p21 and p22 under "EXCEL".
            Draw("EXCEL", "p21,p22", "");

            // This default must come before A90, which tests nazwa_excel to decide whether to open
            // the workbook. A run where the checkbox was never set is treated as printed output.
            if (IsEmpty(nazwa_excel))
            {
                nazwa_excel = false;
            }

            raport = "RAPORTSLASEZT";

            // The query, and the Excel file if chosen, are opened before any header row is printed
            // by A91.
            A90();


            // selekcja is true only while A91 runs and is reset before Header is called.
            selekcja = true;
            A91();
            selekcja = false;
            Header(raport, 91);

            // TOrder and TKumul are both built by Tabl(0) and passed together to SqlSorti.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            // "t" is the name under which A01 later reads the current row's values.
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Prints one result row through the p01 layout. DruY is used for printed output and DruP
        /// when nazwa_excel is true. Both receive the same twelve values in query column order.
        /// </summary>
        public void A01()
        {
            if (!nazwa_excel)
                DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11]);
            else
                DruP("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11]);
        }

        /// <summary>
        /// Defines each row layout cell by cell, with Rtf calls sharing a key adding cells in
        /// order, then sets the page and the row spacing and borders.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 each get three cells, 37X, 5X and 43X, differing in alignment and, for
            // x04, the bold flag.
            Rtf("x00", "37X", Fonts.CourierNew12, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew12, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew12, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew12, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew12, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew12, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew12, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew12, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew12, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew12, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew12, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew12, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew12, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew12, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew12, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 and p22 use identical widths, fonts and alignment, so the two header rows
            // printed by A91 line up cell for cell.
            Rtf("p21", "29X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "29X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 and P00 define the same twelve cells, and so do p01 and P01. The keys differ
            // only in case, so a change to one layout should be mirrored in its partner.
            Rtf("p00", "29Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "29Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "20X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The twelve p01 cells follow t's order. Cells 0 and 1 are the name and NIP, 2 to 4
            // are the currency amount, net and VAT, 5 is the quantity, 6 the rate, and 7 to 11 the
            // two accounts, invoice lp, document number and date text.
            Rtf("p01", "29Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // By the positive;negative;zero section layout, these amounts print with two decimals
            // and grouped digits, and a zero amount prints as a blank space.
            Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The quantity's positive section has no forced digits before or after the point,
            // unlike the amount cells, while its negative and zero sections match them.
            Rtf("p01", "{### ### ##.##;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The rate uses a single section with up to four decimal places.
            Rtf("p01", "### ### ###.####", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "29Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "9X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ### ##.##;-### ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "### ### ###.####", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "11X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "7X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "23X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page orientation and scale are set after all cells are defined and before the
            // per-row formatting below.
            Orientacja(true);
            Skala(100, 100);

            SeparatorBeforeFirstColumn("x04", false);
            // x01 is given its row format and both top and bottom borders, while x04 gets a bottom
            // border and no separator before its first column.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);
            // The header rows p21 and p22 and the data rows p01 and P01 each get a FormatRow call
            // plus top and bottom borders with the same leading arguments.
            FormatRow("p21", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 12, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 12, 2, 2, 0, KnownColor.Black);
            FormatRow("p22", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p22", 0, 12, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 12, 2, 2, 0, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 12, 1, 2, 0, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("P01", 0, 12, 1, 2, 0, KnownColor.Black);
        }
    }
}
