/*
 * Builds a report of employees whose special-type disability record and employment overlap a
 * chosen month, with their working-time fraction, hire date and contract end. A99 sets up text-box
 * filters on surname, first name and employee number. A90 runs the query for arok and amc and adds
 * any filter text held in WarSelekt to the outer WHERE. A91 writes the title and a two-line column
 * header. A00 registers the columns, calls RunAlgor and Header while selekcja is true, resets the
 * counters lp, etaty and numer, and starts a sorted pass over the rows in t, which A01 prints one
 * by one before A02 prints the totals. Init defines the cell formats and borders for the x00–x04
 * styles and for p21, p22, p01, p02 and p03, the styles that DruP prints.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrStatystyki
{
    public class SZCZEGNIEPELNO : ReportBase
    {
        /// <summary>
        /// Running total of working-time fractions for the totals row. It is reset to 0 in A00,
        /// increased in A01 only when a new employee number appears, and printed by A02. Because it
        /// is dynamic, the addition is resolved at run time using whatever type t[7] carries.
        /// </summary>
        dynamic etaty;
        /// <summary>
        /// Declares the selection form. The shared field values are assigned first because each
        /// WARS call reads them as arguments, so all three text boxes get the same lengths,
        /// visibility and colours. The field names nazwisko, imie and nr_prac match column names of
        /// the outer select in A90, so filter text built on them can be placed into its WHERE.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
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

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,  maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc,
                "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc,
                "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc,
                "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Adds the year and month choice to the same form, after the three text boxes.
            ComboRokMc(true);
        }
        /// <summary>
        /// Runs the report query for year arok and month amc. The month window is built in SQL as
        /// the year, the month padded to two digits and the day from place.maxday. With _rok 2024
        /// and _mc 3 the window runs from '2024-03-01' to '2024-03-' plus that day.
        /// </summary>
        public void A90()
        {
            // The innermost query joins each disability record to its person and that person's
            // contracts. It keeps only records flagged szczeg_n. Both the contract (d_start to
            // d_end) and the disability record (d_wpisu to d_do) must overlap the month, and an
            // open end counts as reaching the month end. The working-time fraction comes from the
            // latest angaz dated on or before the month end. The contract end comes from the max
            // of the two-element array: because d_od is compared as text first, the row with the
            // latest start wins, and element 2 is its formatted d_do. For rodzaj 'K' the stopien
            // value is used as grupa. An end date of 2050-12-31 is shown as 'STAŁA'.
            s1 = @"
            select 	nr_prac, nazwisko, imie,
            		d_szczeg_n, d_do, grupa, schorzenie,
                    	etatn, d_start, um_do
            from (
            	select distinct on (id, idkaperso) nr_prac, nazwisko, imie,
            		  d_szczeg_n, case when d_do = '2050-12-31' then 'STAŁA' else to_char(d_do,'dd.mm.yyyy'::text) end as d_do,
            		  grupa, schorzenie, etatn, d_start, um_do
            	from (
            		select  np.id, pr.id as idkaperso, nr_prac, nazwisko, imie,
            			   np.d_szczeg_n, np.d_do, case when np.rodzaj = 'K' then np.stopien else grupa end as grupa, np.schorzenie,
            	            a.etatn, u.d_start, umowa[2] as um_do
            		from ka_niepelnosprawnosc np
            		join ka_perso pr on pr.id = np.id_ka_perso
            		join ka_umowy u on u.id_ka_perso = pr.id
            		join (select distinct on (id_ka_umowy) id_ka_umowy,etatn
            			from ka_angaze
            			where d_angazu<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
            			order by id_ka_umowy,d_angazu DESC) a on a.id_ka_umowy=u.id
            		join (select id_ka_umowy, max(ARRAY[d_od::text,to_char(d_do,'dd.mm.yyyy'::text)]) as umowa
            			   	from ka_umowa
            				where rodzaj_um='P' and d_od<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
            				group by id_ka_umowy
            		  		   ) umm ON umm.id_ka_umowy = u.id
            		where ( d_start<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
            			and coalesce(d_end,(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date )>=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||'01')::date )
            			and ( np.d_wpisu<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
                    		and coalesce(np.d_do,(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date )>=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||'01')::date )
            			and szczeg_n
            		order by grupa, nazwisko
            		) x
            	)xx
            WHERE true
            order by grupa, schorzenie, nazwisko
            			";
            // string.Replace is case-sensitive, and only the outer "WHERE true" is written in
            // upper case. The inner subqueries use lower-case "where", so the filter is inserted
            // only into the outer query, where the output column names apply.
            if (WarSelekt != "") s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);
            // Both named parameters feed every :_rok and :_mc placeholder in the text, so the
            // month window cannot be set separately for each subquery.
            SqlAddParameter("_rok", arok);
            SqlAddParameter("_mc", amc);
            SqlOpenQuery();
        }
        /// <summary>
        /// Sets the page and title options for the header, then prints two header rows. Each
        /// caption in p22 continues the caption above it in p21, column by column.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz osób ze szczególnym rodzajem niepełnosprawności";
            raport_selekcja = true;
            // Subtitle is the month and year taken from mcKala and rokKala, not from the amc and
            // arok values that A90 passes to the query.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1");
            // Values are given in column order. Their positions match the cell formats that Init
            // lists for p21 and p22.
            DruP("p21", "Lp.", "Numer", "Nazwisko i imię pracownika", "Data niepełnosprawności", "       ", "Grupa", "Symbol    ", "Etat", "Data     ", "Umowa", "Inne");
            DruP("p22", "   ", "     ", "                          ", "od                     ", "końcowa", "     ", "schorzenia", "    ", "przyjęcia", "do   ", "    ");
        }
        /// <summary>
        /// Prepares a run. The numbers 90 and 91 passed to RunAlgor and Header match this class's
        /// A90 query and A91 header methods, and selekcja stays true only around those two calls.
        /// The counters must be reset before SqlSorti starts the pass over t, because A01 compares
        /// against numer and adds to lp and etaty.
        /// </summary>
        public void A00()
        {
            // Registers eleven named columns, p00 to p10, with their display labels and the flag
            // true.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko i imię/Rodzaj świadczenia", true);
            ColumnHide("p03", "Data początkowa niepełnosprawności", true);
            ColumnHide("p04", "Data końcowa niepełnosprawności", true);
            ColumnHide("p05", "Grupa inwalidzka", true);
            ColumnHide("p06", "Symbol schorzenia", true);
            ColumnHide("p07", "Etat", true);
            ColumnHide("p08", "Data przyjęcia", true);
            ColumnHide("p09", "Umowa do", true);
            ColumnHide("p10", "Inne", true);

            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            // numer starts empty so that the first row always counts as a new employee. For
            // example, rows with numbers 17, 17, 23 give lp 2 and add etat twice.
            lp = 0;
            etaty = 0;
            numer = "";
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            // Iterates the result as t, using the order and accumulation tables from Tabl(0).
            SqlSorti("t", TOrder, TKumul);
        }
        /// <summary>
        /// Prints one result row. t holds the columns in select order: 0 number, 1 surname, 2 first
        /// name, 3 disability start, 4 disability end, 5 group, 6 condition symbol, 7 etat, 8 hire
        /// date, 9 contract end.
        /// </summary>
        public void A01()
        {
            // A row whose number differs from the previous one starts a new employee. It gets the
            // next Lp and a full p01 line with name and number. Only consecutive rows sharing a
            // number are treated as one person.
            if (numer != t[0])
            {
                lp = lp + 1;
                DruP("p01", lp, t[0], t[1] + " " + t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
            }
            else
            {
                // Later records of the same employee use style p03 with Lp, number and name left
                // blank, so only the detail columns repeat.
                DruP("p03", "", "", "", t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
            }
            // Adds etat once per employee, not once per disability record. The check must come
            // before numer is updated on the next line, or every row would compare equal.
            if (numer != t[0]) etaty = etaty + t[7];
            numer = t[0];
        }
        /// <summary>
        /// Prints the totals row: lp, the number of employees counted, and etaty, the summed
        /// working-time fractions.
        /// </summary>
        public void A02()
        {
            DruP("p02", "", "", "", "Łącznie", "Osoby:", lp, "Etaty:", etaty, "", "");
        }
        /// <summary>
        /// Defines the print styles. The Rtf calls for each row name are listed in the order of the
        /// values that DruP receives for that row. Patterns such as "37X" set a text width,
        /// "Add.MM.yyyy" sets a date format and "####0.000" sets a number with three decimals.
        /// </summary>
        public override void Init()
        {
            // The x00–x04 styles share three cells of widths 37, 5 and 43 in dark slate grey
            // Courier New. They differ in alignment and the boolean flag.
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // In the first header row, cells of 21 and 1 stand where the second row and the data
            // rows have two cells of 10.
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "37X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "29X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "37X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "29X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 repeats the header widths in red.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "37X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "29X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // The detail row for the first record of each employee, printed by A01.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "37X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Disability start and end, hire date and contract end use the date pattern here. In
            // the p03 continuation row the same four positions use plain 10-character text.
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Etat is printed with three decimals, so a fraction such as 0.5 appears as 0.500.
            Rtf("p01", "####0.000", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Totals row printed by A02 in bold. The etat cell in the eighth position uses the
            // numeric pattern.
            Rtf("p02", "4X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "37X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####0.000", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Continuation row, with the same widths as p01 except that the date columns are plain
            // text.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "37X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####0.000", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page setup runs after all cell styles are defined and before the row formatting and
            // borders below.
            Rozmiar();
            Orientacja(true);

            // Row spacing, fonts and borders for the x styles. The same kinds of calls follow for
            // the p styles.
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // Header rows get top and bottom borders across columns 0 to 11. The totals row p02
            // gets a bottom border only over the range 3 to 8. The continuation row p03 gets a top
            // border starting at 3, so the Lp, number and name cells stay open between records of
            // the same employee.
            SeparatorBeforeFirstColumn("p02", false);
            FormatRow("p21", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 11, 2, 4, KnownColor.Black);
            BottomBorder("p21", 0, 11, 2, 4, 0, KnownColor.Black);
            TopBorder("p22", 0, 11, 2, 4, KnownColor.Black);
            BottomBorder("p22", 0, 11, 2, 4, 0, KnownColor.Black);
            TopBorder("p01", 0, 11, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 11, 1, 4, 0, KnownColor.Black);
            TopBorder("p02", 0, 11, 0, 4, KnownColor.Black);
            BottomBorder("p02", 3, 8, 1, 4, 0, KnownColor.Black);
            TopBorder("p03", 3, 11, 0, 4, KnownColor.Black);
            BottomBorder("p03", 0, 11, 1, 4, 0, KnownColor.Black);
        }
    }
}
