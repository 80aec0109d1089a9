/*
 * Prints a listing of contracts. A00 resets the row counter and calls A90 to open the contract
 * query. It then passes the heading and footer routines to Header and Footer by number and starts
 * the SqlSorti pass over the rows. For each record, A01 prints one numbered detail line under the
 * two caption rows that A91 prints. Init separately declares the column layouts of the row keys
 * that DruP and DruY print into. A new column therefore needs a query expression, a caption in
 * both heading rows, a value in A01 and a width entry in every row key.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.LanbeNor
{
    public class BMR04DRU : ReportBase
    {
        /// <summary>
        /// Puts the SQL text in s20 and opens it. A00 calls this before Header, Footer and
        /// SqlSorti, so the query is already open when those run.
        /// </summary>
        public void A90()
        {
            // The fifteen selected expressions come back by position as t[0] to t[14] in A01, so
            // inserting or reordering a column shifts every printed value after it. Amounts are
            // wrapped in coalesce only inside the sums. With kwota_umo 1000, kwota_aneksow null
            // and kwota_fak 300, kwota_razem is 1000 and kwota_do_wykonania is 700, but the raw
            // kwota_aneksow column still returns null. Each name part is coalesced to an empty
            // string so that one null part cannot null the whole name. A contract with no matched
            // kontr row therefore yields two spaces. The aneksy subquery gives 0, not null, when
            // there are no ks_umowy_poz rows.
            s20 = @"
            	 SELECT nr_umowy,
            		wykonawca,
            		projekt,
            		coalesce(k.nazwa1,'')||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,''),
            		obiekt,
            		xxx.opis,
            		kwota_umo,
            		kwota_aneksow,
            		coalesce(kwota_umo,0)+coalesce(kwota_aneksow,0) as kwota_razem,
            		d_end,
            		coalesce(kwota_umo,0)+coalesce(kwota_aneksow,0)-coalesce(kwota_fak,0)  as kwota_do_wykonania,
            		projektant,
            		kierownik_budowy,
            		inspektor,
            		(select count(*) from ks_umowy_poz where id_ks_umowy=xxx.id) as aneksy
            	FROM :select
            	left join kontr_perso k_p on k_p.id=xxx.id_kontr_perso
            	left join kontr k on k.id=k_p.id_kontr
                 ORDER BY xxx.nr_umowy
            	 ";
            // The text still holds the :select token where a table would be, and every contract
            // column is qualified with xxx. Whatever source replaces the token must carry that
            // alias. The joins are left joins, so contracts without a contact person or contractor
            // are still listed.
            SqlSetCommand(s20);
            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Heading routine. It sets the report flags, the title "Umowy" and empty extra titles,
        /// runs NAGLOWEK1, then prints two caption rows.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Umowy";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            // NAGLOWEK1 runs before the caption rows, so anything it outputs lands above them.
            RunAlgor("NAGLOWEK1",0);

            // Captions are split over p01 and p02 so that each column reads as two stacked words,
            // such as "Wartość" over "umowy" and "Termin" over "zakończenia". Both calls pass
            // sixteen labels in the same order as the DruY values in A01: Lp first, then the
            // fifteen query columns. A column added to one of these must be added to the others.
            // Trailing spaces in some labels pad them out.
            DruP("p01", "Lp", "Numer", "Wykonuje", "Projekt", "Zamawiający", "Obiekt", "Opis", "Wartość", "Wartość", "Końcowa", "Termin     ", "Do       ", "Projektant", "Kierownik", "Inspektor", "Aneksy");
            DruP("p02", "", "umowy", "", " ", "           ", "", "", "umowy  ", "aneksów", "wartość", "zakończenia", "wykonania", "", "budowy   ", "nadzoru  ", "      ");

        }

        /// <summary>
        /// Only assigns 1 to p. Its suffix matches the 92 passed to Footer in A00.
        /// </summary>
        public void A92()
        {
            p = 1;
        }


        /// <summary>
        /// Entry sequence for one run of the report. lp is reset before any detail row is printed,
        /// so numbering restarts on every run.
        /// </summary>
        public void A00()
        {
            lp = 0;
            // The report name set here is passed to both Header and Footer below.
            raport = "BMR04DRU";

            A90();

            // The numbers 91 and 92 match the suffixes of the heading routine A91 and of A92 in
            // this class.
            Header(raport,91);
            Footer(raport,92);
            // Both tables are built with Tabl(0) and handed to SqlSorti along with the buffer name
            // "t". That is the array A01 indexes.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t",TOrder,TKumul);
        }


        /// <summary>
        /// Detail routine, producing one printed line per fetched record.
        /// </summary>
        public void A01()
        {
            // lp is incremented before printing. Because A00 set it to 0, the first row shows 1
            // and the third shows 3. The number counts printed rows and is not a contract id.
            lp += 1;

            // Prints lp and the fifteen query values into p03. That row key uses the same widths
            // as the caption rows, so each value sits under its caption.
            DruY("p03", lp, t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13],t[14]);

        }

        /// <summary>
        /// Only assigns 1 to x.
        /// </summary>
        public void A99()
        {
            x = 1;
        }


        /// <summary>
        /// For each row key, declares the column formats from left to right, then sets page
        /// options, row formatting and borders. p00, p01, p02, p03 and P03 each get eighteen
        /// entries with the same width sequence, all right-aligned, in Courier New 12, with the
        /// same colours.
        /// </summary>
        public override void Init()
        {

            // Call order is column order: the first entry of each row key belongs to the leftmost
            // column. Inserting a column means inserting a call at the matching position in every
            // row key.
            Rtf("p00", "4X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "24X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "17X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "24X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "29X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "4X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "29X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "4X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "29X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 repeats the p01 widths but uses the Y suffix instead of X on the fifth, sixth,
            // seventh, eleventh, twelfth, thirteenth, seventeenth and eighteenth entries. Changing
            // a width here without changing it in p01 and p02 would misalign values against their
            // captions.
            Rtf("p03", "4X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "29Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 repeats p03's entries exactly, including the Y suffixes.
            Rtf("P03", "4X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "8X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "20Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "14Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "24Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "9X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "10X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "15Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "17Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "18Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "12X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "14X", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "24Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "29Y", Fonts.CourierNew12, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Unlike the calls around them, these four take no row key.
            Rozmiar(100,0);
            MarginesInit(0, 4, 4, 0);
            Orientacja(true);
            Skala(1,98);
            // Applies only to p00, turning off the separator before its first column.
            SeparatorBeforeFirstColumn("p00",false);
            // p01, p02, p03 and P03 get the same font and colour here and differ only in the
            // second argument: 2, 1, 1 and 0.
            this.FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Each caption row and the detail row gets a top and a bottom border over the range 0
            // to 18, with matching arguments for all three keys.
            this.TopBorder("p01", 0, 18, 0, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 18, 0, 2, 0, KnownColor.Black);

            this.TopBorder("p02", 0, 18, 0, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 18, 0, 2, 0, KnownColor.Black);

            this.TopBorder("p03", 0, 18, 0, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 18, 0, 2, 0, KnownColor.Black);

            this.TopBorder("p03", 0, 18, 0, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 18, 0, 2, 0, KnownColor.Black);
        }
    }
}
