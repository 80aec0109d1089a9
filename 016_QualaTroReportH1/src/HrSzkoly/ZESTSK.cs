/*
 * Builds a tabular report of employees' qualification certificates: one employee line, with one
 * certificate line under each result row. A00 drives a run. It resets the shared counters p and
 * lp, then calls RunAlgor with 90 and Header with 91 while selekcja is true; those numbers match
 * A90, which builds and opens the query, and A91, which sets report flags and prints the two
 * header lines. A00 then hands the result to SqlSorti. A01 formats a fetched row through the p01
 * and p02 styles, which Init lays out. A99 declares the selection inputs, including the sort code
 * that A90 reads.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSzkoly
{
    /// <summary>
    /// Report class; its steps share state through inherited fields such as s1, sort, WarSelekt, p,
    /// lp and t.
    /// </summary>
    public class ZESTSK : ReportBase
    {

        /// <summary>
        /// Fills s1 from a fixed query template and patches two placeholders by plain text
        /// replacement: the word sortuj becomes a sort key column, and a selection condition may be
        /// inserted after WHERE. It then sets the text as the command and opens it.
        /// </summary>
        public void A90()
        {
            // Inner joins keep only people who have a contract in ka_umowy and at least one
            // ka_ew_swiad row, and each certificate gives its own result row. The dictionary
            // lookups are LEFT JOINs, so an unknown group or name code leaves that description
            // null and keeps the row. The ang subquery keeps, per contract, the greatest text
            // array. PostgreSQL compares arrays element by element, so the largest d_angazu text
            // wins, and ang[5] is id_ka_stanowiska because arrays start at 1. The inner tum join
            // drops contracts with no ka_umowa row, although none of its columns are selected.
            s1 = @"
            	SELECT
            			nr_prac,
            			nazwisko,
            			imie,
            			dzial,
            			st.nazwa,
            			grupa_st,
            			poz.opis,
            			poz1.opis,
            			numer,
            			d_egzamin,
            			d_waznosci,
            			uwagi,
            			sortuj
            	FROM ka_umowy um
            	JOIN ka_perso p ON um.id_ka_perso = p.id
            	JOIN ka_ew_swiad sw on sw.id_ka_perso = p.id
            	LEFT JOIN ka_slownik_poz poz ON poz.kods = sw.grupa AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'GRUPA')
            	LEFT JOIN ka_slownik_poz poz1 ON poz1.kods = sw.nazwa AND poz1.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'NAZWASK')
            	LEFT JOIN ( SELECT id_ka_umowy, max( ARRAY[d_angazu::text,
                                                           etatc,
                                                           etatn::text,
                                                           kategoria,
                                                           id_ka_stanowiska::text
                                                           ] ) as ang
                            FROM ka_angaze
                            GROUP BY id_ka_umowy
                                ) ang ON ang.id_ka_umowy=um.id
                 LEFT JOIN ka_stanowiska st on ang[5]::bigint=st.id
                 JOIN ( SELECT id_ka_umowy, max( ARRAY[d_umowy::text,
                                                       d_od::text,
                                                       d_do::text,
                                                       formz,
                                                       d_rozwiazania::text,
            	                                       d_end_umowy::text
            					                                           ] ) as tum
            	        FROM ka_umowa
                        GROUP BY id_ka_umowy
                                    ) tum ON tum.id_ka_umowy=um.id
            	WHERE 1=1
            	ORDER BY nr_prac, poz.opis, poz1.opis
            		";

            // The expression replaces sortuj, the thirteenth select column (index 12), and is
            // named sort. rpad pads and also cuts to the given length, so each part has a fixed
            // width. For example, nr_prac 42 gives '42' plus four spaces, followed by the surname
            // padded to 60 characters.
            if (IsEmpty(sort))
            {
                // An empty sort code gets the number-first key, the same as E.
                s1 = s1.Replace("sortuj", "rpad(p.nr_prac::text,6)||rpad(p.nazwisko,60) as sort");
            }
            else if (sort == "E")
            {
                s1 = s1.Replace("sortuj", "rpad(p.nr_prac::text,6)||rpad(p.nazwisko,60) as sort");
            }
            else if (sort == "N")
            {
                // N puts the surname first, so the number only orders people with equal surnames.
                s1 = s1.Replace("sortuj", "rpad(p.nazwisko,60)||rpad(p.nr_prac::text,6)  as sort");
            }

            else
            {
                // Any other code, including one the A99 combo box does not offer, also gets the
                // surname-first key.
                s1 = s1.Replace("sortuj", "rpad(p.nazwisko,60)||rpad(p.nr_prac::text,6)  as sort");
            }

            // String.Replace is case sensitive, so only the uppercase WHERE of the outer query
            // changes and the lowercase where in the dictionary subqueries stays as it is. The
            // inserted text ends in AND, which the fixed 1=1 completes; a condition nr_prac=5
            // gives WHERE nr_prac=5 AND 1=1.
            if (WarSelekt != "") { s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND "); }


            // Both replacements must be done before this call, because the command text is taken
            // here and opened on the next line.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        /// <summary>
        /// Sets the page, move and selection flags and the report title, clears both rm name lines,
        /// runs the NAGLOWEK0 algorithm with 0, and prints the column header lines.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie świadectw kwalifikacyjnych";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);

            // Each array holds the row style and then eight cell texts, matching the eight Rtf
            // columns Init gives p21 and p22. The top line titles the cells of the employee line.
            // The bottom line titles the cells of the certificate line that A01 prints under it in
            // the same columns.
            DruP(new string[] { "p21", "Lp.", "Numer", "Nazwisko i imię", "Dział", "Stanowisko", "Gr.stan.", "        ", "          " });
            DruP(new string[] { "p22", "   ", "     ", "               ", "Grupa", "Nazwa     ", "Numer   ", "D.egzam.", "D.ważność." });
        }

        /// <summary>
        /// Prepares and starts a run. Counters and selection state must be set before the query and
        /// header steps, and sorting comes last because it works on the opened result.
        /// </summary>
        public void A00()
        {


            // Keys p00 to p07 follow the eight report columns in order. A label with a slash names
            // both lines sharing that column; for example, Dział/Grupa holds the department on the
            // employee line and the certificate group on the line below.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko i imię", true);
            ColumnHide("p03", "Dział/Grupa", true);
            ColumnHide("p04", "Stanowisko/Nazwa", true);
            ColumnHide("p05", "Grupa stanowiskowa/Numer", true);
            ColumnHide("p06", "Data egzaminu", true);
            ColumnHide("p07", "Data ważności", true);

            p = 0;
            lp = 0;
            // selekcja is true only while the query and header are built, and is set back to false
            // straight after.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            // 12 equals the zero-based position of the sort key column in the A90 select list.
            TOrder = Tabl(12);
            TKumul = Tabl(60, 0);

            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Prints one result row. When lp is 1, an employee line comes before the certificate line;
        /// otherwise only the certificate line is printed. The indexes follow the A90 select order:
        /// 0 number, 1 surname, 2 first name, 3 department, 4 position name, 5 position group, 6
        /// group description, 7 name description, 8 certificate number, 9 exam date and 10 expiry
        /// date. Columns uwagi and the sort key are not printed.
        /// </summary>
        public void A01()
        {
            // lp rises on every row, and A00 sets it back to 0 before each run.
            lp = lp + 1;
            if (lp == 1)
            {

                // p advances only on this branch, so it counts employee lines rather than
                // certificates, and it is printed in the first cell.
                p = p + 1;
                // Surname and first name share one cell, joined by a space. The last two cells
                // stay empty because the date columns belong to the certificate line.
                DruY("p01", p, t[0], t[1] + " " + t[2], t[3], t[4], t[5], "", "");
                DruY("p02", "", "", "", t[6], t[7], t[8], t[9], t[10]);

            }
            else
            {
                // Same certificate line as in the first branch; the first three cells stay empty
                // so the values sit under the group, name, number and date titles of p22.
                DruY("p02", "", "", "", t[6], t[7], t[8], t[9], t[10]);
            }
        }

        /// <summary>
        /// Declares three selection inputs: two text boxes, on employee number and on surname, and
        /// a sort combo box. The styling variables are set once and reused by all three WARS calls.
        /// The combo box takes its items from an SQL union that returns the codes N and E, the two
        /// codes A90 tests for sort.
        /// </summary>
        public void A99()
        {
            // numer ewidencyjny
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

            // nazwisko
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            //sortowanie
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        }

        /// <summary>
        /// Lays out every row style. Each style gets one Rtf call per column, in column order, with
        /// format, font, alignment, a flag and three colours. FormatRow, TopBorder and BottomBorder
        /// then set row-level settings and borders. The x00 to x04 styles have three columns; the p
        /// and P styles have eight. Those eight must stay in step with the eight cell texts passed
        /// by each DruP call in A91 and each DruY call in A01.
        /// </summary>
        public override void Init()
        {
            // x00 to x03 differ only in alignment, and x04 below also switches the boolean flag
            // off.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.TopCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.TopCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.BottomCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.TopCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.BottomCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.BottomCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.BottomCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.TopCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.TopCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            //// narzucenie kolorów nagłówka
            // góra
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p21 and p22 use the same column sequence as the data styles, so header titles line
            // up with the values; a change to one column's format must be repeated in every
            // eight-column style.
            Rtf("p21", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "25X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "24X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);


            // dół
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "25X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "24X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);



            // p00 and P00 repeat the eight-column grid with red colours.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.BottomCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "25X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "24X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.TopLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.TopLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);

            Rtf("P00", "3X", Fonts.Arial8, Alignment.BottomCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "5X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "25X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "24X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.TopLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.TopLeft, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);

            // In p01 the last two columns carry a date pattern, though A01 leaves them empty on
            // the employee line; the same pattern in p02 formats the exam and expiry dates.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.BottomCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "25Y", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "24Y", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // P01 matches p01 except that its name column uses 25X instead of 25Y.
            Rtf("P01", "3X", Fonts.Arial8, Alignment.BottomCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "25X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "8X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "24Y", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p02 switches the flag off for its first two columns, the two cells A01 always leaves
            // empty on the certificate line.
            Rtf("p02", "3X", Fonts.Arial8, Alignment.BottomCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.TopCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "25Y", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "24Y", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // P02 matches p02 except that its name column uses 25X instead of 25Y.
            Rtf("P02", "3X", Fonts.Arial8, Alignment.BottomCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02", "5X", Fonts.Arial8, Alignment.TopCenter, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02", "25X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02", "8X", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02", "24Y", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rozmiar(0, 0);
            Skala(1, 100);


            SeparatorBeforeFirstColumn("x04", false);

            // x01 gets nonzero spacing values plus its own top and bottom borders, while x02 and
            // x03 pass zeros in those slots.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            // The four data styles share CourierNew12 and black at row level, while their Rtf
            // cells use Arial8. p01 differs from P01 only in the first argument, 1 against 0.
            FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P02", 1, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

            // Each data style gets the same border arguments, except that P02's top border starts
            // with 2 instead of 0.
            TopBorder("p01", 0, 8, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 8, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("P01", 0, 8, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder("P01", 0, 8, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 8, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 8, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("P02", 2, 8, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder("P02", 0, 8, 1, 4, 0, System.Drawing.KnownColor.Black);

            // Both header styles get identical top and bottom borders, using 2 in the places where
            // the data styles pass 0 or 1 and 4.
            TopBorder("p21", 0, 8, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 8, 2, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 8, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 8, 2, 2, 0, System.Drawing.KnownColor.Black);

        }
    }
}
