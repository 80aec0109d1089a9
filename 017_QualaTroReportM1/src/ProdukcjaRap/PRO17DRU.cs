/*
 * Prints the monthly "Ocena pracy" report of per-day employee scores. A00 runs first: it labels
 * the columns, reads month and year from the PRO17 tool strip, asks whether descriptions should
 * print, calls RunAlgor and Header with 90 and 91 (the numbers of A90 and A91), passes "t" to
 * SqlSorti and then appends a score legend. A90 opens a 13-column query, A91 builds the titles and
 * a two-line heading, A01 prints one numbered row from t, and Init declares the row layouts. The
 * fields opisy, _mc, _rok and lp carry state between methods, so A00 must set them before the
 * header or any row is printed.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    /// <summary>
    /// Derives from Algor.ReportBase, and every helper called here comes from that base, including
    /// Rtf, DruP, DruY, ColumnHide, the Sql calls and RunAlgor. So do the shared fields; this class
    /// body declares none of its own.
    /// </summary>
    public class PRO17DRU : Algor.ReportBase
    {

        /// <summary>
        /// Builds the SELECT text in s1, sets it as the command and opens the query. Its 13 output
        /// columns are, in order: day, employee number, surname and first name joined by a space
        /// into one column, the eight partial scores, the average and the description. A01 prints
        /// 13 values, t[0] to t[12], by position in exactly this order, so inserting or reordering
        /// a column here shifts every printed cell.
        /// </summary>
        public void A90()
        {
            // Rows sort by year and month first, then employee number and name, and day last. All
            // days of one employee therefore stay together and come out in day order. rok and mc
            // are used only for sorting and are not selected.
            s1 = @"
            	SELECT dzien,
            		  nr_prac,
            		  nazwisko||' '||imie,
            		  ocena1,
            		  ocena2,
            		  ocena3,
            		  ocena4,
            		  ocena5,
            		  ocena6,
            		  ocena7,
            		  ocena8,
            		  ocena_sr,
            		  opis
            	FROM :select
            	JOIN ka_perso p on p.id = xxx.id_ka_perso
            	ORDER BY rok, mc, nr_prac, nazwisko, imie, dzien
            		";
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        /// <summary>
        /// Sets the report flags, the title and a subtitle built by MiesiacRok from _mc and _rok,
        /// then prints the heading. All three fields it reads are assigned in A00 before its Header
        /// call, so this method cannot produce a correct header on its own.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true; //tam jest druk w petli i trzeba nastepnej strony
            raport_nazwa = "Ocena pracy";
            raport_selekcja=true;
            // _mc and _rok go through ToInt before MiesiacRok, with the month as the first
            // argument and the year as the second.
            raport_nazwa_rm1 = MiesiacRok(ToInt(_mc), ToInt(_rok));
            raport_nazwa_rm2 = "";

            // This is the same opisy == 6 test that A00 uses to choose Orientacja(1) and pass true
            // for p13/P13. NAGLOWEK1 therefore goes with that layout and NAGLOWEK0 with the other,
            // and both tests must change together.
            if (opisy == 6) RunAlgor("NAGLOWEK1"); else RunAlgor("NAGLOWEK0");
            // p21 and p22 form a two-line heading. Each call passes 14 texts, one for each cell
            // Init declares for that row (widths 3, 3, 5, 30, nine of 6, and 43), so p22 continues
            // the captions of p21 cell by cell; for example "Il" stacks over "wyk." Adding a
            // column means adding a cell to both Rtf lists and a text to both calls.
            DruP("p21","Lp.","Dzień","Numer","Nazwisko i imię","Il  ","Kwal.","Zas.","Zdysc.","Praca","Obecn.","Plan.","Zaang.","Ocena  ","Opis");
            DruP("p22","   ","     ","     ","               ","wyk.","     ","BHP ","      ","grup.","punkt.","pracy", "dysp. ","średnia","    ");

        }

        /// <summary>
        /// Drives the whole report in a fixed order. It sets column labels, reads the month and
        /// year, asks about descriptions, chooses the layout, and only then builds the header and
        /// runs the sort. Moving the question or the tool-strip reads after the Header call would
        /// let A91 use stale opisy, _mc or _rok.
        /// </summary>
        public void A00()
        {

            // Each id runs from 00 to 13 like the cell positions of the 14-cell rows, and its
            // label matches the caption at that position. p03 is position 3, the 30-wide cell that
            // gets the joined name; p12 is position 12, the formatted average. Position 1, the
            // day, has no entry, and position 13, the description, is handled separately below.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p02", "Numer pracownika", true);
            ColumnHide("p03", "Nazwisko i imię", true);
            ColumnHide("p04", "Ilość wykonana", true);
            ColumnHide("p05", "Kwalifikacje", true);
            ColumnHide("p06", "Zasady BHP", true);
            ColumnHide("p07", "Zdyscyplinowanie", true);
            ColumnHide("p08", "Praca ", true);
            ColumnHide("p09", "Obecność, punktualność", true);
            ColumnHide("p10", "Planowanie pracy", true);
            ColumnHide("p11", "Zaangażowanie, dyspozycyjność", true);
            ColumnHide("p12", "Ocena średnia", true);

            // Both values come from tool-strip items of PRO17 and stay in fields until A91
            // converts them with ToInt for the subtitle.
            _mc = GetToolStripValue("PRO17","PRO17_mc");
            _rok = GetToolStripValue("PRO17","PRO17_rok");

            // The answer is kept in opisy and compared with 6 twice: here, to pick orientation and
            // the description setting, and in A91, to pick the heading algorithm.
            opisy = ShowM("Czy drukować opisy ?", "Produkcja", 4, 1);

            // When opisy equals 6, the report uses Orientacja(1) and passes true for p13/P13, as
            // every other ColumnHide call above does. Any other answer gives Orientacja(0) and
            // false, which makes this the only ColumnHide call that ever passes false.
            if (opisy == 6)
            {
                Orientacja(1);
                ColumnHide("p13,P13", "Opis", true);
            }
            else
            {
                Orientacja(0);
                ColumnHide("p13,P13", "Opis", false);
            }

            // lp restarts at 0 because A01 increments it before printing, so the first row shows
            // 1, the second 2, and so on. Without the reset, a second run would continue the
            // numbering from the previous run.
            lp = 0;
            // selekcja is true only around the two calls numbered 90 and 91, matching A90 and A91,
            // and is set back to false before the sort starts.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            // TOrder and TKumul are each given Tabl(0) and passed, with the name "t", to SqlSorti;
            // "t" is also the name of the array A01 prints from.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t",TOrder,TKumul);

            // The legend goes out through p02, whose last column is a 43-wide left-aligned cell,
            // so each text lands in that column; the first three arguments fill the blank leading cells.
            DruP("p02", "", "", "", "");
            // These lines print once, after the SqlSorti call: a legend heading, then one line for
            // each score value from 1 to 5 explaining its meaning.
            DruP("p02", "", "", "", "Legenda - Ocena wykonania");
            DruP("p02", "", "", "", "1 - niezadowalające wykonanie oczekiwanych standardów, wymaga znaczącej poprawy");
            DruP("p02", "", "", "", "2 - poniżej poziomu zadowalającego, wymaga nieznacznej poprawy");
            DruP("p02", "", "", "", "3 - pracownik kompetentny");
            DruP("p02", "", "", "", "4 - powyżej poziomu zadowalającego, zachowanie wyróżniające się");
            DruP("p02", "", "", "", "5 - znacznie powyżej standardów, zachowanie wybitne");

        }

        /// <summary>
        /// Prints one data row in layout p01: lp first, then t[0] to t[12], 14 values in all, one
        /// for each p01 cell declared in Init. Because lp is incremented first, a page of three
        /// rows shows 1, 2 and 3.
        /// </summary>
        public void A01()
        {
            lp = lp + 1;
            // Cell by cell: lp goes in the centered 3-wide cell, t[0] the day, t[1] the number,
            // and t[2] the joined name in the 30-wide cell. t[3] to t[9] fill the seven 6-wide
            // cells, t[10] the 7-wide cell, t[11] the average under the numeric pattern, and t[12]
            // the 43Y cell.
            DruY("p01", lp, t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12]);
        }

        /// <summary>
        /// Declares the row layouts and their formatting. Each Rtf call adds one cell to the row
        /// named by its first argument, so the order of calls within a row is the left-to-right
        /// order of its cells. The cell counts match the values printed: 14 for p21, p22 and p01,
        /// and 4 for p02.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 each get three cells, 37, 5 and 43 wide, in CourierNew10 and
            // DarkSlateGray. They differ only in which cells use Hide, Left or Center and in the
            // flag, which is false only for x04. No code in this class prints these rows.
            Rtf ("x00","37X",Fonts.CourierNew10, Alignment.Hide, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x00","5X",Fonts.CourierNew10, Alignment.Hide, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x00","43X",Fonts.CourierNew10, Alignment.Hide, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x01","37X",Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x01","5X",Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x01","43X",Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x02","37X",Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x02","5X",Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x02","43X",Fonts.CourierNew10, Alignment.Hide, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x03","37X",Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x03","5X",Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x03","43X",Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x04","37X",Fonts.CourierNew10, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x04","5X",Fonts.CourierNew10, Alignment.Hide, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf ("x04","43X",Fonts.CourierNew10, Alignment.Hide, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // p21 and p22 have the same 14 cells in Arial8, all left-aligned, matching the 14
            // captions per line in A91; the second 3-wide cell sits under "Dzień".
            Rtf ("p21","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","5X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","30X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p21","43X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","5X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","30X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","6X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p22","43X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 and P00 are red 14-cell rows with nine 6-wide cells, where p01 has seven 6-wide
            // cells, a 7-wide cell and the numeric pattern. Their name cell is Hide and their last
            // cell is a visible 43X. No code in this class prints them.
            Rtf ("p00","3X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","5X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","30X",Fonts.Arial8, Alignment.Hide, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("p00","43X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","3X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","5X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","30X",Fonts.Arial8, Alignment.Hide, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf ("P00","43X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 and P01 match cell for cell in width and alignment. The name cell at position 3
            // and the last cell use Hide, and the last cell is 43Y in p01 but 43X in P01.
            Rtf ("p01","3X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","5X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","30X",Fonts.Arial8, Alignment.Hide, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","7X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Position 12 takes a format pattern instead of a width. Its three semicolon-separated
            // sections end with a single space, and in .NET custom numeric formats the third
            // section is the one used for zero.
            Rtf ("p01","{# ##0.00;-# ##0.00; }",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p01","43Y",Fonts.Arial8, Alignment.Hide, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","3X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","3X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","5X",Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","30X",Fonts.Arial8, Alignment.Hide, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","6X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","7X",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","{# ##0.00;-# ##0.00; }",Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("P01","43X",Fonts.Arial8, Alignment.Hide, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 has four cells: two narrow ones, a hidden 99-wide one and a left-aligned 43-wide
            // CourierNew8 cell. It is the only p row that mixes a Courier cell into Arial8 cells,
            // and its flag is false in every cell, which is why the legend calls in A00 pass four
            // values.
            Rtf ("p02","3X",Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p02","3X",Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p02","99X",Fonts.Arial8, Alignment.Hide, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf ("p02","43X",Fonts.CourierNew8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

        Rozmiar(0, 0);
        Skala(1, 100);
            // SeparatorBeforeFirstColumn is switched off only for x04 and p02, the same two rows
            // whose Rtf flags are false in every cell.
            SeparatorBeforeFirstColumn ("x04", false);
            // In each TopBorder and BottomBorder call, the number after the row id's first 0
            // equals the row's cell count: 3 for x01 and x04, and 14 for p01, P01, p21 and p22.
            // p02, with four cells, passes 0.
            FormatRow ("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder ("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder ("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow ("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow ("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow ("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder ("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn ("p02", false);
            FormatRow ("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow ("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow ("p02", 0, 0, 0, 4, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The heading rows p21 and p22 use 2 for the last two FormatRow numbers and the border
            // widths, while p01, P01 and p02 use 4. Changing one group leaves the other unchanged.
            // p21 also takes 2 as its first FormatRow number, against 1 for p22.
            FormatRow ("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow ("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder ("p01", 0, 14, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder ("p01", 0, 14, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder ("P01", 0, 14, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder ("P01", 0, 14, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder ("p02", 0, 0, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder ("p02", 0, 0, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder ("p21", 0, 14, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder ("p21", 0, 14, 2, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder ("p22", 0, 14, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder ("p22", 0, 14, 2, 2, 0, System.Drawing.KnownColor.Black);
        }
    }
}
