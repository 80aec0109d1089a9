/*
 * Builds a report of employees whose position changed, pairing each engagement record with the one
 * before it on the same contract. A00 drives the run: it resets the counters, runs the query and
 * header steps while selekcja is raised, zeroes the totals table t2 and passes the result set t to
 * SqlSorti with order and accumulation tables. A01 prints each row, a full line for the first row
 * after a reset of lp and a shortened line after that, and A02 closes a group and resets lp. Init
 * defines the row styles and page layout, and A99 declares the selection controls, including the
 * sort choice whose N and E values A90 tests.
 */
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrKontrola
{
    public class ZMIANYSTAN : ReportBase
    {
        /// <summary>
        /// Builds the SQL text for the period set in arok/amc and brok/bmc, adds the sort key and
        /// any extra selection, binds the four period parameters and opens the query.
        /// </summary>
        public void A90()
        {
            // For each ka_angaze row, the correlated subquery takes the max of a two-element text
            // array [date, position id] over earlier rows of the same contract; when date text is
            // in ISO form, string order is date order, so pop[1] is the latest earlier date and
            // pop[2] its position id, cast back to date and bigint. pop names both the derived
            // table and that array, so pop.nazwa is the current position name. A row with no
            // earlier engagement gets a null pop and drops out at the inner join on st. The row
            // comparison checks year first, so (2023,11) lies between (2023,6) and (2024,2).
            s1 = @"
            	SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			um.dzial,
            			d_angazu,
            			pop.nazwa,
            			pop[1]::date as d_angazuo,
            			st.nazwa,
            			sortuj
            	FROM (
            		    SELECT an.id_ka_umowy,
            				   an.d_angazu,
            				   stan.nazwa,
            				   (select max( ARRAY[d_angazu::text, id_ka_stanowiska::text] )
            		   from ka_angaze
            		   where id_ka_umowy = an.id_ka_umowy and d_angazu<an.d_angazu) as pop
            	FROM ka_angaze an
            	JOIN ka_stanowiska stan ON stan.id = an.id_ka_stanowiska
            	) as pop
            	JOIN ka_umowy um ON um.id = id_ka_umowy
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	JOIN ka_stanowiska st ON st.id = pop[2]::bigint
            	WHERE ( pop.nazwa <> st.nazwa ) AND ((SELECT EXTRACT(YEAR FROM d_angazu)),(SELECT EXTRACT(MONTH FROM d_angazu))) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY sort
            	";
            // Every branch replaces the sortuj placeholder with an expression aliased sort, which
            // the ORDER BY clause needs; only E gives a different order.
            if (IsEmpty(sort))
            {
                // Fixed-width padding keeps text order equal to surname, then contract, then date:
                // surname Kowal, contract 123 and date 2024-03-01 become Kowal plus 35 spaces,
                // then seven spaces and 123, then 2024-03-01. rpad cuts surnames longer than 40
                // characters.
                s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_angazu::text as sort");
            }
            else if (sort == "E")
            {
                // The number is compared as text padded on the right, so 10 sorts before 9.
                s1 = Replace(s1, "sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_angazu::text as sort");
            }
            else if (sort=="N")
            {
                s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_angazu::text as sort");
            }
            else
            {
                s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_angazu::text as sort");
            }
            // The uppercase word WHERE appears once in s1, in the outer filter, so the extra
            // selection is put in front of it and joined with AND.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // The parameter names match the :a_rok, :a_mc, :b_rok and :b_mc placeholders in the
            // text; the command must be set before they are added.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            SqlOpenQuery(0);
        }

        /// <summary>
        /// Sets the report flags and title, fills the two period names from the month and year
        /// pairs, runs the common header algorithm and prints two heading rows whose eight columns
        /// follow the p21/p22 styles in Init.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zmiany stanowisk";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(amc, arok);
            raport_nazwa_rm2 = MiesiacRok(bmc, brok);
            RunAlgor("NAGLOWEK1");
            // The current date and position come from t[4] and t[5], and the previous date and
            // position come from t[6] and t[7], in A90's select order.
            DruP(new string[]{"p21","Lp.","Numer  ","Nazwisko i imię","Dział","    ","Obecne    ","    ","Poprzednie"});
            DruP(new string[]{"p22","   ","       ","               ","     ","Data","stanowisko","Data","stanowisko"});
        }

        /// <summary>
        /// Runs the report: hides the listed columns, resets the counters, builds the query and
        /// header, then sorts the result into the data rows.
        /// </summary>
        public void A00()
        {

            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko i imię", true);
            ColumnHide("p03", "Dział", true);
            ColumnHide("p04", "Obecne data", true);
            ColumnHide("p05", "Obecne stanowisko", true);
            ColumnHide("p06", "Poprzednie data", true);
            ColumnHide("p07", "Poprzednie stanowisko", true);
            // p numbers the printed groups and lp counts rows within the current group; both must
            // start at zero so that the first row prints in full with number 1.
            p = 0;
            lp = 0;
            // selekcja is true only while the query and header steps run.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            // t2 collects the sums that A01 adds row by row, so it is cleared before sorting
            // starts.
            t2 = SqlZerujT(t2);
            // TOrder gets 8 entries and TKumul gets 50; both go to SqlSorti together with the
            // result name t.
            TOrder =Tabl(8);
            TKumul = Tabl(50);
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Prints one result row and adds it to the totals in t2.
        /// </summary>
        public void A01()
        {
            lp = lp + 1;
            // The first row of a group carries the running number, employee number, name (t[1] and
            // t[2] joined by a space) and department; later rows leave those cells empty and show
            // only the dates and positions.
            if (lp == 1)
            {
                p = p + 1;
                DruP("p01", p, t[0], t[1] + " " + t[2], t[3], t[4], t[5], t[6], t[7], t[8]);
            }
            else
            {
                DruP("p02", "", "", "", "", t[4], t[5], t[6], t[7], t[8]);
            }
            t2 = TablSum(t2, t);
        }

        /// <summary>
        /// Closes a group: resetting lp makes the next row print in full, and the p03 row follows
        /// the last p02 line.
        /// </summary>
        public void A02()
        {
            lp = 0;
            // Called with -1 and the p02 style before the closing p03 row is printed.
            LineMove(-1, "p02");
            DruP("p03", "", "", "", "", "", "", "");
        }

		/// <summary>
		/// Declares column widths, fonts, alignment and colours for each row style, then the page
		/// size, orientation, scale and the spacing and borders of each row. x00 to x04 have three
		/// columns each, and p00 to p03, p21 and p22 have eight.
		/// </summary>
		public override void Init ()
		{
			Rtf("x00","37X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","37X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","37X", Fonts.CourierNew10, Alignment.right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("p21","4X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p21","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p21","27X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p21","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p21","8X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p21","42X", Fonts.Arial8, Alignment.none, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p21","8X", Fonts.Arial8, Alignment.left, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p21","42X", Fonts.Arial8, Alignment.none, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","4X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","27X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","8X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","42X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","8X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p22","42X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p00","4X", Fonts.Arial8, Alignment.right, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p00","6X", Fonts.Arial8, Alignment.right, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p00","27X", Fonts.Arial8, Alignment.center, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p00","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p00","8X", Fonts.Arial8, Alignment.center, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p00","42X", Fonts.Arial8, Alignment.center, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p00","8X", Fonts.Arial8, Alignment.center, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p00","41X", Fonts.Arial8, Alignment.right, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
			Rtf("p01","4X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p01","6X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p01","27X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p01","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			// The fifth and seventh columns of p01, p02 and p03 take a date format; they receive
			// t[4] and t[6], the current and previous engagement dates.
			Rtf("p01","Add.MM.yyyy", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p01","42X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p01","Add.MM.yyyy", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p01","41X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","4X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","6X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","27X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","Add.MM.yyyy", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","42X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","Add.MM.yyyy", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p02","41X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","4X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","6X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","27X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","6X", Fonts.Arial8, Alignment.left, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","Add.MM.yyyy", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","42X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","Add.MM.yyyy", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			Rtf("p03","41X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
			// Page setup follows the column definitions: the size, landscape or portrait choice
			// via Orientacja(true), and a scale of 1 to 100.
			Rozmiar();
			Orientacja(true);
			Skala(1,100);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p03", false);
			// p01 and p02 share a font and padding apart from the first argument, so full rows and
			// shortened rows line up within a group.
			FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 8, 0, 4, KnownColor.Black);
			BottomBorder("p01", 0, 8, 1, 4, 0, KnownColor.Black);
			TopBorder("p02", 3, 8, 0, 4, KnownColor.Black);
			BottomBorder("p02", 3, 8, 0, 4, 0, KnownColor.Black);
			TopBorder("p03", 0, 8, 0, 4, KnownColor.Black);
			BottomBorder("p03", 0, 8, 1, 4, 0, KnownColor.Black);
			TopBorder("p21", 0, 8, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 8, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 8, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 8, 2, 2, 0, KnownColor.Black);
		}

        /// <summary>
        /// Declares the selection controls shown before the report runs; the shared fields set
        /// first supply the common arguments of each WARS call.
        /// </summary>
        public void A99()
        {
            //--------------------------------------control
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

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Its values N and E are the ones A90 tests for the sort order. Unlike the filter
            // controls, it passes empty strings in place of column names.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // per.prac uses the per alias from A90's outer query.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v,'Pracujący' as k union  select 'A' as v,'Archiwum' as k", dropDownStyle, maskEdit, "prac", "per.prac", "prac", widocznosc, "Drukować Aktywnych/Archiwalnych?", foreColor, backColor1, backColor2, gradientStyle, oper, "Pracujący", lessThen, greaterThen);
            // distinct on (poz.kods) keeps one row per code from the dictionary whose kods is
            // DZIAŁ, giving the value v and the label k (the code and description).
            dz =          @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            	";
            // um.dzial uses the um alias from A90's outer query.
            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "um.dzial", "dzial", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Adds two month and year selectors after the other controls.
            ComboRokMc(true);
            ComboRokMc2(true);


        }

    }
}
