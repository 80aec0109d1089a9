/*
 * Builds a month-by-month summary of the ksiega ledger between two year/month bounds. It prints
 * one row per month with nine summed amount columns, then a total row. A00 prepares a run: it
 * reads one settings flag into TBR, hides position 10 of the p rows when that flag is false,
 * zeroes the counter lp, wraps the Header call in selekcja and registers sorting on t1. A01 prints
 * each result row held in t1 and folds it into the running total t2, which A02 prints as the Razem
 * line. Init only declares layout per row code: column formats, page settings, row spacing and
 * borders.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKpir
{
    /// <summary>
    /// State lives in inherited fields shared across the methods, so call order matters. A00 must
    /// fill TBR before the Header call with 91, whose number matches A91, because A91 converts
    /// TBR[0]. lp must be zeroed before the first A01, because A01 uses lp == 1 to seed t2.
    /// </summary>
    public class KPIRMC : ReportBase
    {
        /// <summary>
        /// Binds the range and opens the grouped query; nothing is returned. The query gives one
        /// result row per (rok, mc) pair that has at least one entry left after the WHERE filter. A
        /// month with no qualifying entries therefore produces no printed line at all, not a line
        /// of zeros.
        /// </summary>
        public void A90()
        {
            // The SELECT order fixes the positions A01 reads: 0 is rok, 1 is mc, and 2 to 10 are
            // towary_uslugi through koszty_badania_rozwoj. Adding, removing or moving a column
            // shifts every t1 index in A01, every t2 index in A02 and the column that
            // ColumnHide(…, 10) hides. The joins are LEFT joins, so a ledger entry with no
            // matching kontr_perso, kontr or ka_perso row still counts. The WHERE drops entries
            // whose opis starts with "remanent" in any letter case, since !~* is PostgreSQL's
            // case-insensitive regex non-match. coalesce turns a null opis into '' so those
            // entries are kept.
            ksiega = @"
            		SELECT
            				rok,
            				mc,
            				sum(towary_uslugi),
            				sum(poz_przychody),
            				sum(przychod),
            				sum(zakup),
            				sum(uboczne),
            				sum(wynagrodzenia),
            				sum(poz_wydatki),
            				sum(wydatki),
            				sum(koszty_badania_rozwoj)
            		FROM ksiega ksg
            	    LEFT JOIN kontr_perso k_p ON k_p.id = ksg.id_kontr_perso AND k_p.kp::text = ksg.zlepr
            	    LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                    LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            		WHERE coalesce(ksg.opis,'') !~*'^remanent' and (rok,mc)>=(:_rok1,:_mc1)  and (rok,mc)<=(:_rok2,:_mc2)
            		group by rok,mc
            		order by rok,mc
                 ";

            // The parameter names bound below are the SQL placeholders without their leading
            // colon, so "_rok1" fills :_rok1.
            SqlSetCommand(ksiega);
            // The bounds feed a row-value comparison that orders by rok first and looks at mc only
            // when the years tie. With (arok, amc) = (2023, 11) and (brok, bmc) = (2024, 2), the
            // months 2023-11, 2023-12, 2024-01 and 2024-02 pass. 2024-05 fails the upper bound,
            // and 2023-05 fails the lower bound even though 5 is above 2.
            SqlAddParameter("_rok1", arok);
            SqlAddParameter("_mc1", amc);
            SqlAddParameter("_rok2", brok);
            SqlAddParameter("_mc2", bmc);
            // Opened only after all four bounds are bound, so each placeholder has a value when
            // the query runs.
            SqlOpenQuery();


        }

        /// <summary>
        /// Sets the title fields, then prints the three heading rows p21, p22 and p23. Each of
        /// those rows gets twelve cells, matching the twelve Rtf columns Init declares for these
        /// codes. Cell k of each heading row sits above cell k of the p01 month rows: Lp, month,
        /// sales, other income, total income, purchases, incidental costs, wages, other expenses,
        /// total expenses, research-and-development costs and remarks.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Księga Przychodów i Rozchodów";
            raport_selekcja = true;

            // MiesiacRok takes the month first and the year second, the same order A01 uses with
            // t1[1] and t1[0]. Both labels are built from mcKala/rokKala and mcKalb/rokKalb.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            RunAlgor("NAGLOWEK1");

            // TBR[0] is the flag A00 read, or false when no settings row was found.
            // Convert.ToInt32 turns true into 1 and false into 0. Position 10 of p23 carries the
            // label " 16", so when that column is shown, the remarks column after it is numbered
            // 17. When the column is hidden, the remarks column keeps 16.
            nr_kol = "16";
            if ((Convert.ToInt32(TBR[0]) == 1))
            {
                nr_kol = "17";
            }
                // The labels are spread over three rows and padded with spaces, so p21, p22 and
                // p23 together spell each column's heading. An empty-looking string keeps a cell
                // in its position and must not be dropped, or every later label shifts one column
                // left.
                DruP( new string[]            { "p21", "Lp", "       ", "             ", "Przychód ", "        ", "Zakup towarów ", "Koszty ", "            ", "WYDATKI (koszty) ", "       ", "Koszty       ", "     " } );
                DruP( new string[]            { "p22", "  ", "Miesiąc", "Wart. sprzed.", "Pozostałe", "Razem   ", "hand. i mater.", "uboczne", "Wynagrodzenia", "Pozostałe        ", "Razem  ", "działalności       ", "Uwagi" } );
                DruP( new string[]            { "p22", "  ", "       ", "tow. i usług ", "przychody ", "przychód", "wg cen zakupu ", "zakupu ", " \t\t\t", "wydatki          ", "wydatki", "Bad.-Rozw.       ", "      " } );
                // This call passes the cells as separate arguments rather than one array, but it
                // still lines up twelve cells. The labels "9 (7+8)" and "14 (12+13)" are text
                // only. The printed totals are the stored przychod and wydatki sums from A90, not
                // values computed from the neighbouring columns here.
                DruP( "p23", " ", "      ", "7            ", "8         ", "9 (7+8)       ", "10            ", "11     \t\t    ", "12     ", "13               ", "14 (12+13)", " 16      ", nr_kol );

        }

        /// <summary>
        /// Set-up for a run. It reads the settings flag, adjusts the columns, resets the counter,
        /// builds the header and footer, and registers sorting. The number passed to RunAlgor
        /// matches A90, and the number passed to Header matches A91.
        /// </summary>
        public void A00()
        {
            // Reads at most one row, among settings rows whose sprzedaz_rodzaj is set. The
            // selected value is a boolean: true when that row has koszty_badania_rozwoj filled.
            SqlSetCommand("SELECT koszty_badania_rozwoj is not null from ksiega_ustawienia where sprzedaz_rodzaj is not null limit 1 ");
            SqlOpenQuery();

            // When no settings row qualifies, IsSelect is false. TBR is then replaced by a
            // one-cell table holding false, so TBR[0] still exists for the test below and for A91,
            // which reads it as 0.
            TBR = ReadSelect();
            if (!(IsSelect)) 
            {
                TBR = Tabl( new object[] { false });
            }

            // Counted from zero, position 10 in the p rows is the koszty_badania_rozwoj sum in
            // p01/p02 and the "Koszty … Bad.-Rozw." heading. So a false flag hides that amount
            // column together with its heading.
            if ((TBR[0] == false))
            {
                ColumnHide("p", 10);
            }

            // 90 matches A90 in this class, the method that binds arok, amc, brok and bmc and
            // opens the grouped query. Here that happens before the counter reset and the header.
            RunAlgor(raportShort, 90);


            // A01 seeds t2 by testing lp == 1. A leftover count from earlier would skip that copy
            // and add the first month onto stale totals.
            lp = 0;

            // selekcja is true only while the Header call with 91 runs, and is cleared before
            // Footer. Everything after Header sees it as false.
            selekcja = true;
            Header(raportShort,  91);
            selekcja = false;
            Footer(raportShort, 92);



            // Both tables hold a single 0 and are passed to SqlSorti together with the name "t1"
            // and 1.
            TOrder = Tabl( new object[] { 0});

            TKumul = Tabl( new object[] { 0 });

            // A01 numbers rows in the order they arrive. So the ordering set here, together with
            // the ORDER BY rok, mc in A90, decides which month gets Lp 1.
            SqlSorti("t1", TOrder, TKumul,  1 );
            // kon_rap holds the Polish text for "End of report".
            kon_rap = "Koniec raportu";

        }

        /// <summary>
        /// Handles one result row held in t1: it prints the row and adds it into the running total
        /// t2 that A02 prints.
        /// </summary>
        public void A01()
        {
            // lp is converted each time before the increment and the comparison below, so it
            // counts 1, 2, 3 … over the rows of one run.
            lp = (Convert.ToInt32(lp) + 1);
            // Twelve cells for the twelve p01 columns. The first two are the row number and the
            // month label, with t1[1] (mc) before t1[0] (rok). Positions 2 to 10 go straight into
            // the nine amount columns, and "" fills the remarks column.
            DruP( "p01", lp, MiesiacRok(t1[1], t1[0]), t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], "");

            // The first row seeds t2 as a copy of t1 rather than adding to it, so the totals start
            // from this run's first month. Example: przychod at position 4 of 100 in the first
            // month and 250 in the second gives t2[4] = 100, then 350. A02 prints only positions 2
            // to 10, so whatever TablSum leaves in 0 and 1 is never shown.
            if ((Convert.ToInt32(lp) == 1))
            {
                t2 = TablCopy( t1);
            }
                else
            {
                t2 = TablSum( t2,  t1);
            }
        }

        /// <summary>
        /// Prints the total row in the p01 column layout. An empty Lp cell and "Razem:" ("Total:")
        /// go where the row number and month label sit, t2[2] to t2[10] fill the nine amount
        /// columns, and "" fills the remarks column. t2 holds the sum of every row A01 has handled.
        /// </summary>
        public void A02()
        {
            DruP( "p02", "", "Razem:", t2[2], t2[3], t2[4], t2[5], t2[6], t2[7], t2[8], t2[9], t2[10], "");

        }

        /// <summary>
        /// Calls ComboRokMc and ComboRokMc2 with true. A90 binds two year/month pairs, arok/amc and
        /// brok/bmc, as the lower and upper bounds of its range.
        /// </summary>
        public void A99()
        {

            ComboRokMc( true);
            ComboRokMc2( true);
        }

        /// <summary>
        /// Declares layout only. For each row code, the Rtf calls are listed in the order of the
        /// cells DruP passes, and the twelve-cell calls for p21, p22, p23, p01 and p02 match twelve
        /// Rtf calls each. Removing or reordering one call shifts the format of every later column
        /// of that code. Page-level settings, separators, row formats and borders follow.
        /// </summary>
        public override void Init() 
        {
			// Among the twelve p21 columns, positions 2, 3, 7 and 8 pass false as the fifth
			// argument. Every p22 and p23 column passes true there. Keep this pattern aligned with
			// the heading cells when adding columns.
			Rtf( "p21", "4X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "7X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p22 mirrors p21's column sequence with true in every column, Arial7 and centred, so
			// its labels line up under the first heading row.
			Rtf( "p22", "4X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "7X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p23 carries the column numbers printed by A91, with the same sequence of column
			// declarations as p22.
			Rtf( "p23", "4X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "7X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p23", "10X", Eden.Algor.Fonts.Arial7, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p00 uses Tahoma7, right-aligned, with red in its first, second and last columns and
			// black in the other nine.
			Rtf( "p00", "4X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf( "p00", "15X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "12X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "14X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "12X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "14X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "14X", Eden.Algor.Fonts.Tahoma7, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			// p01 is the month row. A centred first column takes the row number, a right-aligned
			// second column takes the month label, nine numeric columns follow, and a centred last
			// column takes the remarks.
			Rtf( "p01", "5X", Eden.Algor.Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "9X", Eden.Algor.Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The three semicolon-separated sections read as positive, negative and zero patterns.
			// The zero pattern is a single space, so a month whose sum is 0 shows an empty cell
			// instead of 0.00. The first two numeric columns have five leading # and the later
			// seven have six.
			Rtf( "p01", "{##### ### ##0.00;-##### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{##### ### ##0.00;-##### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "16X", Eden.Algor.Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p02 repeats the p01 column sequence in Arial8Bold, so the Razem row stands out. Here
			// the month-label column is right-aligned, and all nine amount columns use the six-#
			// pattern.
			Rtf( "p02", "5X", Eden.Algor.Fonts.Arial8Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "10X", Eden.Algor.Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8Bold, Alignment.Justify, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "16X", Eden.Algor.Fonts.Arial8Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p30 declares eleven columns. The first three use Arial9 and the rest Arial7, with a
			// single numeric format at position 9, counted from zero.
			Rtf( "p30", "5X", Eden.Algor.Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "7X", Eden.Algor.Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "12X", Eden.Algor.Fonts.Arial9, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "12X", Eden.Algor.Fonts.Arial7, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "7X", Eden.Algor.Fonts.Arial7, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "8X", Eden.Algor.Fonts.Arial7, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "1X", Eden.Algor.Fonts.Arial7, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "1X", Eden.Algor.Fonts.Arial7, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "3X", Eden.Algor.Fonts.Arial7, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial7, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p30", "10X", Eden.Algor.Fonts.Arial7, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p31 declares eleven columns with eight numeric formats. p32, p35 and p36 below
			// declare twelve columns with nine numeric formats each.
			Rtf( "p31", "5X", Eden.Algor.Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "7X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p31", "16X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "5X", Eden.Algor.Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "7X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p32", "16X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "5X", Eden.Algor.Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "7X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p35", "16X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "5X", Eden.Algor.Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "7X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "{###### ### ##0.00;-###### ### ##0.00; }", Eden.Algor.Fonts.Arial8, Alignment.Justify, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p36", "16X", Eden.Algor.Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // Page-level settings are applied after all per-column declarations. The numeric
            // arguments are passed to the base-class calls exactly as written.
            MarginesInit( 0, 5, 0, 1);

            Orientacja( true);

			Skala( 100, 100);

            // Only the p30 to p36 codes get this call with false. The header rows, p01 and p02
            // keep whatever the default is.
            SeparatorBeforeFirstColumn( "p30", false);
            SeparatorBeforeFirstColumn( "p31", false);
            SeparatorBeforeFirstColumn( "p32", false);
            SeparatorBeforeFirstColumn( "p35", false);
            SeparatorBeforeFirstColumn( "p36", false);
			// Every row code uses CourierNew12 in black. The header rows differ only in the second
			// argument (2, 0, 4). p02 differs from p01 only in the fourth and fifth arguments (4,
			// 4 instead of 2, 2).
			FormatRow( "p21", 2, 0, 0, 2, 2, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p22", 0, 0, 0, 2, 2, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p23", 4, 0, 0, 2, 2, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p01", 1, 0, 0, 2, 2, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p02", 1, 0, 0, 4, 4, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p30", 0, 0, 0, 1, 1, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p31", 2, 0, 0, 1, 1, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p32", 4, 0, 0, 1, 1, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p35", 2, 0, 0, 1, 1, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow( "p36", 1, 0, 0, 1, 1, Eden.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			// The heading block's outer edges, the top of p21 and the bottom of p23, pass 2 in the
			// fourth argument where the inner edges between p21, p22 and p23 pass 1. p01 passes 0
			// there, and p02 passes 1 above and below.
			TopBorder( "p21", 0, 12, 2, 2, System.Drawing.KnownColor.Black);
			BottomBorder( "p21", 0, 12, 1, 2, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p22", 0, 12, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder( "p22", 0, 12, 1, 2, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p23", 0, 12, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder( "p23", 0, 12, 2, 2, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p01", 0, 12, 0, 2, System.Drawing.KnownColor.Black);
			BottomBorder( "p01", 0, 12, 0, 2, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p02", 0, 12, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder( "p02", 0, 12, 1, 2, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p30", 0, 12, 1, 1, System.Drawing.KnownColor.Black);
			BottomBorder( "p30", 0, 12, 1, 1, 0, System.Drawing.KnownColor.Black);
			// p31 and p32 pass 0 as the third argument where p30 passes 12 and p35/p36 pass 11.
			// All five p3x codes pass 1 where the header rows and p01/p02 pass 2.
			TopBorder( "p31", 0, 0, 0, 1, System.Drawing.KnownColor.Black);
			BottomBorder( "p31", 0, 0, 0, 1, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p32", 0, 0, 0, 1, System.Drawing.KnownColor.Black);
			BottomBorder( "p32", 0, 0, 0, 1, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p35", 0, 11, 0, 1, System.Drawing.KnownColor.Black);
			BottomBorder( "p35", 0, 11, 0, 1, 0, System.Drawing.KnownColor.Black);
			TopBorder( "p36", 0, 11, 0, 1, System.Drawing.KnownColor.Black);
			BottomBorder( "p36", 0, 11, 0, 1, 0, System.Drawing.KnownColor.Black);
        }
    }
}
