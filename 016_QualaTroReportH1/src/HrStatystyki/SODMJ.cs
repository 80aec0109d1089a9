/*
 * Builds a report listing pairs of employment contracts linked by rows of ka_sod_mj, each contract
 * shown with its person's number, surname, first name and start and end dates. A00 drives the run:
 * it sets the column titles, resets the counters, then passes 90 and 91 (the numbers of A90, which
 * opens the query, and A91, which prints the heading) with selekcja held true, and finally sorts
 * the results into t. A01 prints one sorted row and A02 resets the per-group counter. A99 declares
 * the filter fields the user can fill in, and Init defines every row style the printing methods
 * use.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.H1.HrStatystyki
{
   
    
    
    /// <summary>
    /// The row styles x00–x04, p00–p02 and p21–p22 declared in Init are the same keys that A00, A01
    /// and A91 print or hide, so a style name or column count changed in one place must change in
    /// all.
    /// </summary>
    public class SODMJ : ReportBase
    {
        
       /// <summary>
       /// Each ka_sod_mj row becomes one result row. Its id_ka_umowy_z contract (alias zm) and that
       /// contract's person (zp) fill the first five columns. Its id_ka_umowy contract (um) and
       /// person (up) fill the last five. Ordering by zm.d_end, then um.d_start, groups the rows by
       /// the zm contract's end date.
       /// </summary>
       public void A90()
           {s1= @"
            	SELECT zp.nr_prac, zp.nazwisko, zp.imie, zm.d_start, zm.d_end,
            		  up.nr_prac, up.nazwisko, up.imie, um.d_start, um.d_end
            	FROM ka_sod_mj mj
            	JOIN ka_umowy um ON um.id = mj.id_ka_umowy
            	JOIN ka_perso up ON up.id = um.id_ka_perso
            	JOIN ka_umowy zm ON zm.id = mj.id_ka_umowy_z
            	JOIN ka_perso zp ON zp.id = zm.id_ka_perso
            	WHERE true
            	ORDER BY zm.d_end, um.d_start
            		";
            // "WHERE true" is a placeholder, so the query stays valid with no filter. A filter is
            // spliced in ahead of it, which means the filter text must use the aliases zp, zm, up
            // and um.
            if (WarSelekt != "")
            {
                // For example, WarSelekt "up.nr_prac > 100" turns the clause into "WHERE
                // up.nr_prac > 100 AND  true", which is still valid SQL. Replace changes every
                // occurrence of "WHERE", and the query holds exactly one.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }

            // The finished text must be set as the command before the query is opened.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);}
        /// <summary>
        /// Sets the report flags and name, runs the NAGLOWEK1 algorithm, then prints the two
        /// column-heading lines. Each heading line has eleven values, matching the eleven columns
        /// that Init gives p21 and p22.
        /// </summary>
        public void A91()
            {raport_strona = true;
            raport_move = true;
            raport_nazwa = "SOD MJ";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Both heading lines are printed after NAGLOWEK1, so they appear below whatever that
            // algorithm produces.
            RunAlgor("NAGLOWEK1", 0);


            // The headings read left to right in the same order as the data values in A01: first
            // Lp, then five columns for the zp/zm side, then five for the up/um side.
            DruP("p21", "Lp.", "Numer", "Nazwisko", "Imię   ", "Data     ", "Data      ", "Numer", "Nazwisko", "Imię", "Data     ", "Data      ");
            // This is the second line of each heading. The trailing spaces pad the words to
            // roughly the width of the line above.
            DruP("p22", "   ", "ewid.", "        ", "       ", "przyjęcia", "zwolnienia", "ewid.", "u kogo  ", "    ", "przyjęcia", "zwolnienia");}
        /// <summary>
        /// Sets the title of each of the eleven data columns p00–p10 in the order they print. The
        /// sequence of the remaining steps matters, because the query must be opened before its
        /// rows are sorted into t.
        /// </summary>
        public void A00()
            {ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko", true);
            ColumnHide("p03", "Imię", true);
            ColumnHide("p04", "Data przyjęcia", true);
            ColumnHide("p05", "Data zolnienia", true);
            ColumnHide("p06", "Numer", true);
            ColumnHide("p07", "Nazwisko", true);
            ColumnHide("p08", "Imię", true);
            ColumnHide("p09", "Data przyjęcia", true);
            ColumnHide("p10", "Data zolnienia", true);

            // Here p is the running Lp number printed on full rows, and lp counts the rows within
            // the current group. Both start from zero on every run.
            p = 0;
            lp = 0;
            // selekcja is true only while the query and heading algorithms run, and it is switched
            // off before sorting.
            selekcja = true;
            // Runs step 90 of this report, the same number as A90, which builds and opens the
            // filtered query.
            RunAlgor(raportShort, 90);
            // Runs step 91 as the heading, the same number as A91.
            Header(raportShort, 91);
            selekcja = false;
            // Tabl(0) supplies the sort order and Tabl(60) supplies the accumulation setting.
            // SqlSorti then fills the array t that A01 reads.
            TOrder = Tabl(0);
            TKumul = Tabl(60);
            SqlSorti("t", TOrder, TKumul);}
        /// <summary>
        /// Prints one row from t. The first row after a reset shows all eleven columns and advances
        /// Lp. Each later row shows only the up/um side, so the zp/zm details are not repeated. For
        /// example, with three rows in a group, the first prints Lp 1 with all values, and the next
        /// two print six empty cells followed by their own t[5]–t[9].
        /// </summary>
        public void A01()
            {lp = lp + 1;
            // lp is 1 only on the first call after A02 (or after A00) has reset it to zero. If
            // nothing resets lp, only the first row of the whole report gets a full line.
            if (lp == 1)
            {
                p = p + 1;

                // The values t[0]–t[4] fill the zp/zm columns and t[5]–t[9] fill the up/um
                // columns, following the SELECT order in A90. Returning here keeps the second DruP
                // from also printing this row.
                DruP("p01", p, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
                return;
            }
            // Uses the p02 style, whose first six cells are left blank. That covers Lp plus the
            // five zp/zm columns, so eleven values are still passed to match the eleven p02
            // columns.
            DruP("p02", "", "", "", "", "", "", t[5], t[6], t[7], t[8], t[9]);}
        /// <summary>
        /// Resets the group counter, so the next A01 call prints a full row with a new Lp number.
        /// </summary>
        public void A02()
            {lp = 0;}
        /// <summary>
        /// Declares the five filter fields offered before the report runs. The shared settings are
        /// assigned once and then passed unchanged to every WARS call, so editing one of them, such
        /// as maxLength, affects all five fields.
        /// </summary>
        public void A99()
            {choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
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
            // The three column strings name the same aliased expression, zp.nr_prac. The aliases
            // belong to the query in A90, so renaming an alias there means changing it here as
            // well.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zp.nr_prac", "zp.nr_prac", "zp.nr_prac", widocznosc, "Numer pracownika za kogo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zp.nazwisko", "zp.nazwisko", "zp.nazwisko", widocznosc, "Nazwisko za kogo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // These two text fields filter on the up person, the one joined through
            // ka_sod_mj.id_ka_umowy.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "up.nr_prac", "up.nr_prac", "up.nr_prac", widocznosc, "Numer pracownika u kogo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "up.nazwisko", "up.nazwisko", "up.nazwisko", widocznosc, "Nazwisko u kogo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // This is the only date field and it uses a calendar control. It filters on the start
            // date of the um contract, not the zm contract.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "um.d_start", "um.d_start", "um.d_start", widocznosc, "Data przyjęcia u kogo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);}
        /// <summary>
        /// Defines the row styles and the page layout. Rtf calls for the same key add that row's
        /// columns in call order. The x00–x04 rows get three columns each, and p00–p02 and p21–p22
        /// get eleven each, with widths following the pattern 3, 6, 21, 19, 10, 10, then 6, 21, 19,
        /// 10, 10 for the second side. Reordering or removing a call shifts every later value
        /// passed to DruP for that key.
        /// </summary>
        public override void Init()
            {Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // These widths are shared by both heading lines and all data rows, so the columns line
            // up vertically down the page.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "21X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "21X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "21X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "21X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 holds the column titles set in A00 and is drawn in red, unlike the black data
            // and heading rows.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "21X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "21X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Date columns in p01 and p02 use a day.month.year pattern rather than a width, and
            // they are applied to the zm and um start and end dates.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "21X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "21X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This is the only column in the file set to Alignment.None. It is the second column
            // of p02, which A01 always leaves empty.
            Rtf("p02", "6X", Fonts.Arial8, Alignment.None, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "21X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "21X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // These page settings (size, margins, orientation and scale) apply to the whole
            // report.
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);
            Orientacja(true);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            // The x rows use Courier New in dark slate grey, while the p rows below use black.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // p01 and p21 pass 4 and 2 as the second FormatRow argument, whereas p02 and p22 pass
            // 1. This separates the first line of each pair from the line that follows it.
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 11, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 11, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 11, 1, 2, System.Drawing.KnownColor.Black);
            // The bottom border of p02 begins at 6 where every other row begins at 0. Column 6 is
            // where the values that p02 actually fills start.
            BottomBorder("p02", 6, 11, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p21", 0, 11, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 11, 2, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 11, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 11, 2, 2, 0, System.Drawing.KnownColor.Black);}
    }
}
