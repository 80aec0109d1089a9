/*
 * Builds a yearly report of waste quantities grouped by waste code, in a detailed or a summary
 * layout. A00 is the entry point: it reads the year, asks whether to print in detail, sets
 * orientation and column flags, runs A90's query, and passes the result table t to SqlSorti
 * ordered on column 0. A01 takes one row of t, prints it in detailed mode and adds its quantity to
 * a per-code and an overall total. A02 prints and clears the per-code total, and A03 prints the
 * overall one. Init defines the row styles these methods print into.
 */
using System.Drawing;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgButtony
{
    /// <summary>
    /// State is carried between calls in inherited fields (rk, y, lp, lpp, kod, t) and the three
    /// fields below, so A00 has to run first to set the year, the layout choice and the zeroed
    /// counters.
    /// </summary>
    public class SR08DRU : ReportBase
    {
        /// <summary>
        /// Running sum of column 6 for the current waste code; A01 adds to it and A02 prints it and
        /// sets it back to 0.
        /// </summary>
        private dynamic kod_sum;
        /// <summary>
        /// Sum of column 6 over every row, never reset after A00, printed by A03.
        /// </summary>
        private dynamic kod_sum_all;
        /// <summary>
        /// Dictionary description (column 1) of the code whose rows A01 read last, so A02 can print
        /// it on the group line.
        /// </summary>
        private dynamic nazwa_kod;

        /// <summary>
        /// Loads the report rows for year rk into the query result that A00 later sorts and walks.
        /// </summary>
        public void A90()
        {

            // Columns by position: 0 is the code (nr_seryjny if set, else kod_odpadu) right-padded
            // with '0' to six characters, so "1501" becomes "150100". 1 is its dictionary
            // description, 2 the linked card number, 3 the document number, 4 the index, 5 the
            // item name and 6 the quantity divided by 1000, rounded to five places, so 2500 gives
            // 2.5 and null gives 0. The dictionary lookup matches the padded code, while the card
            // lookup compares pole1 with the unpadded value. Only sales with a 'kpo' link are
            // kept, and ordering by code keeps each code's rows together.
            s1 = @"
            		select rpad(coalesce(p.nr_seryjny,s.kod_odpadu),6,'0') as kod_odpadu,
            	       (select fp.opis from firma_slownik_poz fp
                 	          left join firma_slownik f on f.id=fp.id_firma_slownik
                      	      where f.kods='KOD_ODPADU' and fp.kods=rpad(coalesce(p.nr_seryjny,s.kod_odpadu),6,'0')) as nazwa,
                          		 (select wartosc::int from powiazania where typ='kpo' and id1=sp.id and pole1=coalesce(p.nr_seryjny,s.kod_odpadu))::integer as nr_kpo,
            	                mg.mg_dowod_nr(d.id) as nr_dowodu,
                 	           s.indek,
                                 s.nazwa,
            		          coalesce(round(ilosc/1000.00,5),0) as ilosc
            			from  mg_velsavik_pozycje p
            		        LEFT JOIN mg_slin s on s.id=p.id_mg_slin
            				Left join mg_velsavik d on d.id=p.id_mg_velsavik
            				left join mg_sprzedaz sp on sp.id=d.id_mg_sprzedaz
            				where sp.rok_kal=:rk :: int2 and s.kod_odpadu is not null
            				and  exists (select 1 from powiazania where typ='kpo' and id1=sp.id )
            	order by kod_odpadu,d.data
               ";

            // The query names two columns "nazwa", so later code reads t by index, not by name.
            SqlSetCommand(s1);
            // The parameter is added as short to match the int2 cast on :rk in the SQL.
            SqlAddParameterT<short>("rk", rk);
            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Sets the report title with the year, the page flags and the two caption rows printed at
        /// the top of the report.
        /// </summary>
        public void A91()
        {

            raport_strona = true;
            raport_move = true;

            raport_nazwa = "Roczne zestawienie przekazanych odpadów za rok " + rk.ToString();

            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            // y holds the answer from A00, and 6 selects the detailed heading algorithm NAGLOWEK1.
            if (y == 6) RunAlgor("NAGLOWEK1", 0);
            else RunAlgor("NAGLOWEK0", 0);

            // Nine captions, one for each column of the p21 style in Init; p22 below supplies
            // their second lines, such as "Nr karty" and "Ilość [Mg]".
            DruP("p21", "L.p.", "Kod odpadu", "Nazwa", "Nr   ", "Nr dowodu", "Lp.", "Indeks", "Nazwa ", "Ilość    ");
            DruP("p22", "    ", "          ", "     ", "karty", "mag.      ", "   ", "      ", "     ", "[Mg]     ");

        }

        /// <summary>
        /// Prepares and runs the report: it reads the year, chooses the layout, queries, builds the
        /// heading, resets counters and starts the sorted pass over t.
        /// </summary>
        public void A00()
        {

            rk = GetToolStripValue("SR08", "SR08_f_rok_kal");
            // The answer is kept in y, and A91 and A01 both test it against 6 to tell detailed
            // output from summary output.
            y = ShowM("Drukować szczegółowo ?", "Księgowość", 4);

            // In detailed mode all nine columns get true; in summary mode columns p03 to p07, the
            // per-document fields, get false, leaving number, code, name and quantity.
            if (y == 6)
            {

                Orientacja(1);

                ColumnHide("p00,P00", "L.p.", true);
                ColumnHide("p01,P01", "Kod odpadu", true);
                ColumnHide("p02,P02", "Nazwa ", true);
                ColumnHide("p03,P03", "Nr karty", true);
                ColumnHide("p04,P04", "Nr dowodu", true);
                ColumnHide("p05,P05", "Lp.", true);
                ColumnHide("p06,P06", "Indek", true);
                ColumnHide("p07,P07", "Nazwa", true);
                ColumnHide("p08,P08", "Ilość", true);
            }
            else
            {

                Orientacja(0);

                ColumnHide("p00,P00", "L.p.", true);
                ColumnHide("p01,P01", "Kod odpadu", true);
                ColumnHide("p02,P02", "Nazwa ", true);
                ColumnHide("p03,P03", "Nr karty", false);
                ColumnHide("p04,P04", "Nr dowodu", false);
                ColumnHide("p05,P05", "Lp.", false);
                ColumnHide("p06,P06", "Indek", false);
                ColumnHide("p07,P07", "Nazwa", false);
                ColumnHide("p08,P08", "Ilość", true);
            }

            // selekcja is set only around A90 and the Header call, then cleared before the rows
            // are processed.
            raport = "SR08DRU"; selekcja = true; A90(); Header(raport, 91); selekcja = false;
            // lp numbers rows within a code and lpp numbers the codes; both totals start at the
            // int 0 and take the numeric type of the first added cell.
            lp = 0; lpp = 0; kod_sum = 0; kod_sum_all = 0;

            // Column 0 (the padded code) is the sort key, matching the grouping that A01 and A02
            // build on.
            TOrder = Tabl(0);
            TKumul = Tabl(6, 0);

            SqlSorti("t", TOrder, TKumul);

        }

        /// <summary>
        /// Handles the current row in t: it numbers it, prints it in detailed mode and adds its
        /// quantity to both totals.
        /// </summary>
        public void A01()
        {

            lp = lp + 1;

            // The first three columns are printed empty because the code and its name appear once,
            // on the group line from A02.
            if (y == 6)
            {
                DruY("p01", "", "", "", t[2], t[3], lp, t[4], t[5], t[6]);
            }

            // Remembered so A02 can label the group after its last row has been read.
            kod = t[0];
            nazwa_kod = t[1];

            // Example: rows of 1.2 and 0.35 for code 150100 leave kod_sum at 1.55 for A02 and add
            // 1.55 to kod_sum_all.
            kod_sum = kod_sum + t[6];
            kod_sum_all = kod_sum_all + t[6];

        }

        /// <summary>
        /// Prints one summary line per code, using kod and nazwa_kod left by A01, so it needs at
        /// least one A01 call for the group first.
        /// </summary>
        public void A02()
        {

            // Resetting lp makes the detail numbering restart at 1 for the next code.
            lpp = lpp + 1; lp = 0;

            // Quantity goes in the last column and the detail columns stay empty, so the line fits
            // both layouts.
            DruY("p02", lpp, kod, nazwa_kod, "", "", "", "", "", kod_sum);

            // Cleared here so the next code's sum starts from zero.
            kod_sum = 0;
        }

        /// <summary>
        /// Prints the grand total line in the p02 style, with "Razem:" in the code column.
        /// </summary>
        public void A03()
        {

            DruY("p02", "", "Razem:", "", "", "", "", "", "", kod_sum_all);

        }

        /// <summary>
        /// Only sets the inherited x to 1; no other method in this class reads it.
        /// </summary>
        public void A99()
        {
            x = 1;
        }

        /// <summary>
        /// Defines cell styles per row tag: width token, font, alignment, a flag and colours for
        /// each column, followed by the row spacing and borders.
        /// </summary>
        public override void Init()
        {

            // Styles x00 to x04 have three cells of widths 37, 5 and 43; no method in this class
            // prints them by name.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The p21 and p22 caption rows use the same nine widths (4, 11, 31, 5, 15, 4, 16, 27,
            // 9) as the data rows, for 122 in total.
            Rtf("p21", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "11X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "31X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "5X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "15X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "27X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "11X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "31X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "5X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "15X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "27X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // p00 and P00 are a red pair; A00 passes each pair of tags together, as "p00,P00", to
            // ColumnHide.
            Rtf("p00", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "31X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "16X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "27X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "31X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "16X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "27X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01/P01 is the detail row printed by A01; both tags carry identical cell
            // definitions.
            Rtf("p01", "4X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "31Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "27Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Three sections of a .NET number format: positive, negative, and zero, where zero
            // prints as a space. Up to four optional decimals are shown, so 2.5 prints as "2.5".
            Rtf("p01", "{###### ### ##0.####;-###### ### ##0.####; }", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "4X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "11X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "31Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "15X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "16Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "27Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{###### ### ##0.####;-###### ### ##0.####; }", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 is the group and total row, with bold number and code columns; the quantity
            // format forces four decimals, so 1.55 prints as "1.5500" and 0 as blank.
            Rtf("p02", "4X", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "31X", Fonts.Verdana8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "27X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.0000;-###### ### ##0.0000; }", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P02 swaps two widths (10 and 16 instead of 11 and 15) but keeps the same 122 total,
            // so its columns still line up with p02.
            Rtf("P02", "4X", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "10X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "31X", Fonts.Verdana8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "5X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "16X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "4X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "16Y", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "27X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "{###### ### ##0.0000;-###### ### ##0.0000; }", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            SeparatorBeforeFirstColumn("x04", false);
            // The numeric arguments go to the inherited FormatRow, TopBorder and BottomBorder and
            // are used as the library defines them.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // P01 is the only data style whose top border takes 0 instead of 9 as its second
            // argument; its other settings match p01.
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 9, 0, 2, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 9, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 9, 0, 3, 0, KnownColor.Black);
            FormatRow("P02", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P02", 0, 9, 0, 3, KnownColor.Black);
            BottomBorder("P02", 0, 9, 0, 3, 0, KnownColor.Black);
            // The header rows p21 and p22 share border settings and differ only in the first
            // FormatRow argument.
            FormatRow("p21", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 9, 2, 0, KnownColor.Black);
            BottomBorder("p21", 0, 9, 2, 0, 0, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p22", 0, 9, 2, 0, KnownColor.Black);
            BottomBorder("p22", 0, 9, 2, 0, 0, KnownColor.Black);
        }
    }
}
