/*
 * Builds a monthly report of time-clock work time per employee from the rows of kadry.rcp_czas1
 * for the chosen year and month. A00 runs the query (A90) and the page header (A91), then walks
 * the sorted rows with column 0 as the break column. A01 handles one row in t: it optionally
 * prints it and adds its minutes to xx. A02 prints the group total from xx and the last row copied
 * into t2, then resets the counters. A99 declares the selection fields whose expressions feed
 * WarSelekt, and Init defines the row styles that DruP fills.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrRcpBz
{
	/// <summary>
	/// Report whose per-row and per-group state lives in ReportBase fields (t, t2, xx, lp, lp1,
	/// analitycznie), so the methods must run in the order A00 sets up.
	/// </summary>
	public class RCPCZAS : ReportBase
	{
        /// <summary>
        /// Opens the month's result set; rokKala and mcKala must be set before this runs, since
        /// they become the function's year and month arguments.
        /// </summary>
        public void A90()
        {
            // Each row of the function is one text array a, cast per column. Result positions
            // matter: A01 and A02 read t[2]..t[13] by index, so inserting a column shifts every
            // later use. Column 0 pads the contract id to 10 digits so text order follows numeric
            // order ("42" becomes "0000000042"), and column 11 is the work time in whole minutes
            // (07:45 gives 45 + 7*60 = 465; seconds are dropped and a null interval gives 0). a[5]
            // is not selected but is still filterable.
            s1 = @"	select 
                           lpad(a[1],10,'0') as sort,
                           a[1]::bigint as id_umowy,
                           a[2]::text as numer_prac,
                           a[3] as nazwisko,
                           a[4] as imie,
                           
		                   a[6] as nr_rcp,
                           a[7]::date as data,
                           a[8]::interval as czas_we,
                           a[9]::interval as czas_wy,
                           a[10]::interval as  czas,
                           
                           a[11] as godz_nom,
                           coalesce(date_part('minute', a[10]::interval)::int+  date_part('hour', a[10]::interval)::int*60,0),
                           a[12] as kurch,
                           a[13]
	
            from kadry.rcp_czas1(:_rok::int,:_mc::int) x (a text[])
            WHERE true
            order by a[3],a[4],a[1],a[7]
            	 ";

            // The literal "WHERE true" is the hook for user selection; the filter is spliced in
            // front of "true", giving "WHERE <filter> AND  true", so the clause stays valid
            // whether or not a filter exists.
            if (WarSelekt != null && WarSelekt != "")
            {
                // Replace acts on every "WHERE" in the text, so the query must keep exactly one
                // uppercase WHERE for this to work.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // Parameters are bound after the text is final, because the splice above changes the
            // command string.
            SqlSetCommand(s1);
            SqlAddParameterT<int>("_rok", rokKala);
            SqlAddParameterT<int>("_mc", mcKala);
            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Sets the report title to the month and year and prints the two-line column header, whose
        /// ten cells per line match the ten columns defined for p21 and p22 in Init.
        /// </summary>
        public void A91() //nagłówek strony
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Czas pracy RCP";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";


            RunAlgor("NAGLOWEK0");
            // Header columns in order: employee number, surname, first name, card number, date,
            // entry time, exit time, work time, absence, monthly nominal hours.
            DruP("p21", "Nr prac", "Nazwisko", "Imię", "Nr karty ", "Wejście", "          ", "Wyjście", "Czas", "Nieobec.", "Nominał");
            DruP("p22", "       ", "        ", "    ", "rcp      ", "Data   ", "godzina", "godzina ", " pracy", "       ", " mc      ");
        }
        /// <summary>
        /// Entry point: resets state, runs the query and header while selection is active, then
        /// starts the sorted pass over the rows.
        /// </summary>
        public void A00()
        {
            // Falls back to summary-only output when the checkbox variable was not supplied.
            analitycznie = IsVarNoEmpty("analitycznie") ? analitycznie : false;

            // xx accumulates minutes for the current group, lp drives page breaks and lp1 counts
            // rows in the group; all start at zero so the first group gets no page break.
            xx = 0;
            lp = 0;
            lp1 = 0;

            selekcja = true;
            // Runs A90 and A91 by their numbers; selekcja is true only around these two calls.
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            // Column 0 is the padded contract id, so a break happens once per contract.
            TOrder = Tabl(0);                       //kolumny breaków przerwań
            TKumul = Tabl(10, 0);                   //nagłówek tablicy kolumn do sumowań

            SqlSorti("t", TOrder, TKumul);
        }
        /// <summary>
        /// Handles the current row held in t.
        /// </summary>
        public void A01()       //podsumowania danych
        {
            // Keeps a copy of the row so A02 can still print the group's identity fields after the
            // row has moved on.
            t2 = TablCopy(t);

            lp1 = lp1 + 1;

            // lp is set to 2 by A02, so in analytic mode the first row after each group total
            // starts a new page; the very first group starts with lp at 0 and stays on the current
            // page.
            if (lp > 1 && analitycznie)
            {
                NowaStrona();
                lp = 0;
            }
            if (analitycznie)
            {
                // Card number and nominal cells are left blank on detail lines; they appear only
                // on the total line. Position 13 goes under the absence column.
                DruP("p01", t[2], t[3], t[4], "", t[6], t[7], t[8], t[9], t[13], "");
            }

            // Adds this row's minutes (column 11) to the group total.
            xx = xx + t[11];
        }
        /// <summary>
        /// Prints one total line per group and resets the per-group state for the next one.
        /// </summary>
        public void A02()      //druk podsumowań w sprawozdaniu
        {
            // Turns total minutes into hours and minutes; with whole-number division, 485 minutes
            // gives 485/60 = 8 and 485 - 480 = 5, padded to "8:05".
            y = ToString(xx / 60) + ":" + PadLeft(ToString(xx - xx / 60 * 60), 2, "0");

            // In analytic mode the total is a bold p02 line under the detail lines; otherwise it
            // is the only line per group and uses the plain p01 style.
            d0 = analitycznie ? "p02" : "p01";

            // Takes the card number (5), the value at position 12 for the absence column and the
            // nominal hours (10) from the last row of the group.
            DruP(d0, t2[2], t2[3], t2[4], t2[5], "", "", "", y, t2[12], t2[10]);

            // Setting lp to 2 arms the page break checked in A01.
            xx = 0;
            lp = 2;
            lp1 = 0;
        }
        /// <summary>
        /// Declares the report's selection fields; each WARS call adds one input control.
        /// </summary>
        public void A99() //dodatkowe parametry
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";

            widocznosc = 3;
            varName = "";
            fieldName = "";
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
            d = DataNowS("yyyy-MM-dd");

            // Checkbox bound to the variable analitycznie that A00 reads, compared with "="
            // against "1".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analitycznie", "", "", 1, "Drukować analitycznie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

            // The field expressions use the same a[n] indices as the array in A90, so a filter
            // built from them fits that query's WHERE.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "a[2]", "a[2]", "a[2]", widocznosc, "Nr pracownika", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "a[3]", "a[3]", "a[3]", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "a[4]", "a[4]", "a[4]", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Department choice is filled from the dictionary entries under 'DZIAŁ' that pass
            // kadry.where_dzial, matching against a[5].
            WARS("ComboBox", maxLength, numLength, dotLength, "select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where kadry.where_dzial(poz.kods||' '||poz.opis::text)  order by poz.kods", 1, "C", "a[5]", "a[5]", "a[5]", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "a[6]", "a[6]", "a[6]", widocznosc, "Nr karty RCP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Adds the year and month choice used for the query parameters.
            ComboRokMc(true);
        }
        /// <summary>
        /// Defines row styles, column widths and borders; each Rtf call appends one column to the
        /// named style, so the call order is the column order.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 each get three columns (37, 5 and 43 wide) and differ only in alignment
            // and the bold flag.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 has ten columns; it is not used by the methods shown here.
            Rtf("p00", "5X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "24X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 and p22 each get ten centred columns to match the ten header cells printed in
            // A91.
            Rtf("p21", "4X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "24X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "24X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 is the detail and plain total line: date and time cells carry display formats,
            // and name columns use the Z width code instead of X.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24Z", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20Z", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "AHH:mm", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "AHH:mm", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "AHH:mm", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats the p01 layout in bold for the analytic total line.
            Rtf("p02", "4X", Fonts.Arial8Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24Z", Fonts.Arial8Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20Z", Fonts.Arial8Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial8Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "AHH:mm", Fonts.Arial8Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "AHH:mm", Fonts.Arial8Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "AHH:mm", Fonts.Arial8Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            Orientacja(false);
            Podajnik(1);
            Skala(100, 100);
            // kol sets how many columns the borders below span and must stay equal to the ten
            // columns defined per p style.
            kol = 10;

            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);
            // Header rows get top and bottom borders across all columns; detail and total rows get
            // a different border setting below.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, kol, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, kol, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, kol, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, kol, 2, 2, 0, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, kol, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, kol, 1, 3, 2, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, kol, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, kol, 1, 3, 2, KnownColor.Black);

        }
	}
}
