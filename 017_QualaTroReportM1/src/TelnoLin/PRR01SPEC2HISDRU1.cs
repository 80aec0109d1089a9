/*
 * Prints a calculation report built from archived specification data. A00 reads ids from the
 * current record, picks a title from its type and fetches the specification name. It then walks
 * four archive tables through A90 and SqlSorti, and finally prints a parameter table and a
 * material price table. The fields i, x, nazwa, tabela, wh_2, nag and nag_93 are shared state: A00
 * sets them, while A90, A01, A92 and A93 read or reset them, so A01's layout depends on where
 * A00's loop is. Every row format passed to DruP must first be defined in Init, with one Rtf per
 * printed value.
 */
using QualaTro.Algor;
using QualaTro.Report.M1;
using System;
using System.Drawing;
using System.Linq;

namespace QualaTro.Report.M1.TelnoLin
{
    /// <summary>
    /// Raport kalkulacji na podstawie archiwum specyfikacji
    /// </summary>
    public class PRR01SPEC2HISDRU1: ReportBase
    {
        /// <summary>
        /// Definicja zapytania
        /// </summary>
        public void A90()
        {
            // Builds the query from the shared tabela field, which A00 sets before each call; the
            // "1=1" placeholder is there so the next line has a fixed token to swap for the
            // filter.
            s1 = " SELECT o.opis FROM " + tabela + " o WHERE 1=1";
            // Replaces the placeholder with wh_2, e.g. "idarchi=15" gives "... WHERE idarchi=15".
            // The value is concatenated, not bound, so wh_2 must already hold a numeric literal,
            // which A00 ensures with Convert.ToInt64.
            s1 = Replace(s1, "1=1", wh_2);
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        /// <summary>
        /// Nagłówek - tytuł raportu
        /// </summary>
        public void A91()
        {
            // Sets the title-page fields that the NAGLOWEK0 algorithm is run with below; tyt_rap
            // must already be set by A00 before the header is drawn.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tyt_rap;
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Runs last, after all the fields above are assigned, so the header algorithm sees the
            // final values.
            RunAlgor("NAGLOWEK0");
        }

        /// <summary>
        /// Nagłówek - nazwy kolumn
        /// </summary>
        public void A92()
        {
            // Leaves space before the column header so it does not sit on the preceding parameter
            // table.
            LineMove(1, 5);
            // Prints fifteen labels, one per cell of the p21 format defined in Init; adding or
            // removing a label needs a matching Rtf line there.
            DruP("p21", "Mag.", "Indeks", "Nazwa", "J. miar.", "C. zak.", "C. umo.", "C. dos.", "Dł. n", "Gr. n", "Wys. n", "Sze. n", "Dł. r", "Gr. r", "Wys. r", "Sze. r");
            // Prints a blank second header row in the p22 format, again with fifteen cells.
            DruP("p22", "     ", "     ", "    ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ");
            // Clearing nag makes the header print once, before the first material row only.
            nag = false;
        }

        /// <summary>
        /// Nagłówek - nazwy kolumn parametry
        /// </summary>
        public void A93()
        {
            // Prints the two-column header using the n21 format, whose two cells Init defines with
            // widths 34 and 18.
            DruP("n21", "Parametr", "Wartość");
            DruP("n22", "     ", "     ");
            // Clearing nag_93 limits this header to the first parameter row; with no parameter
            // rows it never prints.
            nag_93 = false;
        }

        /// <summary>
        /// Generacja tresc raportu
        /// </summary>
        public void A00()
        {
            raport = "PRR01SPEC2HISDRU1";
            nag = true;
            nag_93 = true;
            // Reads nine fields of the current record. The indices used below are: 0 calculation
            // id, 1 specification id, 3 to 6 the four archive ids, 7 the type, 8 the archived
            // specification id.
            T = (object[])ReadField("id", "id_kro_zlec_spec", "nr_kal", "id_kro_masa_materialu_arch", "id_kro_cena_materialu_arch", "id_kro_koszty_produkcji_arch", "id_kro_kalkulacja_arch", "typ", "id_kro_zlec_spec_arch");
            t_id = T[0]; // id kalk
            // A type of 2 selects the nominal title; any other value, including a missing one,
            // selects the real title.
            if (T[7] == 2)
            {
                tyt_rap = "Obliczenia nominał";
            }
            else
            {
                tyt_rap = "Obliczenia rzeczywiste";
            }
            // Looks up the name of the archived specification; TN[0] is later drawn at the top of
            // each section page by A01.
            SqlSetCommand(@" SELECT nazwa FROM kraty.kro_zlec_spec_arch WHERE idarchi = :_id_spec_arch ");
            SqlAddParameterT<long>("_id_spec_arch", T[8]); // id spec
            // The slot number 7 opened here is the one read back by ReadSelect(7) on the next
            // line.
            SqlOpenQuery(7);
            TN = (object[])ReadSelect(7); // Nazwa
            // Passes 91, the same number A91 carries; A91 sets the title fields from tyt_rap.
            Header(raport, 91); // Strona

            // Each pass points tabela, nazwa and wh_2 at one archive table. The order of the four
            // passes matters, because A01 starts a new page when i is 3.
            for (i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    tabela = "kraty.kro_masa_materialu_arch";
                    nazwa = "Masy Materiału";
                    // Convert.ToInt64 turns a null archive id into 0, so the filter becomes
                    // idarchi=0 rather than failing.
                    wh_2 = "idarchi=" + Convert.ToInt64(T[3]);
                    // Resets the vertical offset only on the first pass, so the first three
                    // sections stack down one page.
                    x = 0;
                }
                else if (i == 1)
                {
                    tabela = "kraty.kro_cena_materialu_arch";
                    nazwa = "Ceny Materiału";
                    wh_2 = "idarchi=" + Convert.ToInt64(T[4]);
                }
                else if (i == 2)
                {
                    tabela = "kraty.kro_koszty_produkcji_arch";
                    nazwa = "Koszty Produkcji";
                    wh_2 = "idarchi=" + Convert.ToInt64(T[5]);
                }
                else if (i == 3)
                {
                    tabela = "kraty.kro_kalkulacja_arch";
                    nazwa = "Kalkulacja ";
                    wh_2 = "idarchi=" + Convert.ToInt64(T[6]);
                }

                // Opens the query for the table chosen in this pass.
                A90();

                // Both arrays are rebuilt from Tabl(0) on every pass before being handed to
                // SqlSorti.
                TOrder = Tabl(0);
                TKumul = Tabl(0);

                SqlSorti("t", TOrder, TKumul);
            }

            // Reads archived parameters whose idarchi is in the array column of the calculation
            // copy with id T[0]; unnest expands that array into rows. The ORDER BY puts rows of
            // type 'OG' first, then sorts by grupa and lporz.
            s3 = @"
				SELECT display, 
                           wartosc
             	 	FROM kraty.kro_zlec_parametry_arch
            		WHERE idarchi in (select unnest(id_kro_zlec_parametry_arch) from kraty.kro_kalkulacja_kopie where id = :_id)
            		ORDER BY case when typ = 'OG' then 1 else 2 end, grupa, lporz
                    ";
            SqlSetCommand(s3);
            SqlAddParameterT<long>("_id", T[0]); // id kalk
            SqlOpenQuery(2);
            // Adds space before the parameter table.
            LineMove(1, 5);

            // Prints one n01 row per parameter, display text and value; the header goes out only
            // before the first row.
            while(SqlRead(2, out dynamic R))
            {
                if(nag_93)
                {
                    A93();
                }
                DruP("n01", R[0], R[1]);
            }

            // Reads archived material prices for the calculation T[0], limited to items that
            // appear in the production data of specification T[1]. The left joins keep a price row
            // even when its warehouse, index, unit or cost reference is missing, leaving those
            // columns null. Rows are sorted by item name and yield fifteen columns.
            s2 = @"
            	select  m.magazyn,
            	s.indek,
            	x.nazwa,
            	j.jmiar,
            	x.cena0,
            	cena00,
            	poz.cena0 as cena_kpr,
            	n_dlugosc,
            	n_grubosc,
            	n_wysokosc,
            	n_szerokosc,
            	r_dlugosc,
            	r_grubosc,
            	r_wysokosc,
            	r_szerokosc from
            		(SELECT id_mg_magazyny,
            			id_mg_slin,
            			y.nazwa,
            			id_mg_jmiar,
            			cena0,
            			cena00,
            			id_mg_kpr,
            			n_dlugosc,
            			n_grubosc,
            			n_wysokosc,
            			n_szerokosc,
            			r_dlugosc,
            			r_grubosc,
            			r_wysokosc,
            			r_szerokosc
            				FROM kraty.kro_zlec_ceny_m_arch y
            				WHERE idarchi in (select unnest(id_kro_zlec_ceny_m_arch) from kraty.kro_kalkulacja_kopie where id = :_id)
            				 and id_mg_slin in (SELECT id_mg_slin FROM kraty.kro_dane_produkcyjne WHERE id_kro_zlec_spec = :_id_spec) ) x
            				left join mg_magazyny m on m.id=x.id_mg_magazyny
            				left join mg_slin s on s.id=x.id_mg_slin
            				left join mg_jmiar j on j.id=x.id_mg_jmiar
            				left join mg_kpr kpr on kpr.id=x.id_mg_kpr
            				left join mg_velsavik_pozycje poz on poz.id=kpr.id_mg_velsavik_pozycje
            			ORDER BY x.nazwa";
            SqlSetCommand(s2);
            SqlAddParameterT<long>("_id", T[0]); // id kalk
            SqlAddParameterT<long>("_id_spec", T[1]); // id spec
            SqlOpenQuery(1);

            // A second R is declared here; this is legal because the earlier loop's R is scoped to
            // that loop.
            while (SqlRead(1, out dynamic R))
            {
                if(nag)
                {
                    A92();
                }
                // Passes the fifteen result columns in order, matching the fifteen p01 cells in
                // Init and the p21 labels.
                DruP("p01", R[0], R[1], R[2], R[3], R[4], R[5], R[6], R[7], R[8], R[9], R[10], R[11], R[12], R[13], R[14]);
            }

        }

        /// <summary>
        /// Kontrola stron
        /// </summary>
        public void A01()
        {
            // Reads i from A00's loop. Every call made while i is 3 (the calculation table) starts
            // a new page, redraws the header and resets x, so that section begins at the top of
            // the page.
            if(i == 3)
            {
                NowaStrona();
                Header(raport, 91); // Strona
                x = 0;
            }

            // With x at 0 (top of a page) the specification name is drawn above the section name;
            // further down, only the section name is drawn.
            if (x == 0)
            {
                Draw("STR", TN[0], "Verdana", 10, 1, 0, 0, 0, 65, 25 + x, 0);
                Draw("STR", nazwa, "Verdana", 10, 1, 0, 0, 0, 85, 33 + x, 0);
            }
            else
            {
                Draw("STR", nazwa, "Verdana", 10, 1, 0, 0, 0, 85, 33 + x, 0);
            }

            // Draws t[0] in 8-point text 7 units below the section name, shifted by the current
            // offset.
            Draw("STR", t[0], "Verdana", 8, 0, 0, 0, 0, 5, 40 + x, 0);
            // Moves the offset down by half of xDraw for the next call; e.g. if xDraw were 40, x
            // goes 0, 20, 40, so section names land at 33, 53, 73.
            x = x + xDraw / 2;
        }

        public void A02()
        {
            // Moves the line position to 20 less than the offset built up in A01; e.g. x of 60
            // moves 40, and an x under 20 gives a negative move.
            LineMove(1, x - 20);
        }

        public void A99()
        {
            // Only sets y to 1.
            y = 1;
        }

        public override void Init()
        {
            // Each Rtf adds one cell to the named row format in call order, here widths 5, 9, 25,
            // 5, then three of 6 and eight of 4, giving fifteen cells. The p22, p00 and p01
            // formats repeat the same widths so their columns line up.
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In data rows the first three cells stay right-aligned, while the unit, prices and
            // dimensions from the fourth cell onward are centred.
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The parameter formats have two cells, 34 and 18 wide, in 10-point font, to match the
            // two values passed by A93 and the n01 rows.
            Rtf("n21", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n21", "18X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n22", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n22", "18X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n00", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "18X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n01", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Parameter values are centred; the names stay right-aligned.
            Rtf("n01", "18X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page size and margins are set once, after all cell formats are defined.
            Rozmiar(100);
            MarginesInit(0, 0, 5, 2);

            // Row heights differ per format: 2 for the first header row, 1 for the blank second
            // header row, 4 for data rows.
            FormatRow("p21", 2, 0, 0, 2, 2);
            FormatRow("p22", 1, 0, 0, 2, 2);
            FormatRow("p01", 4, 0, 0, 2, 2);

            // The border ranges run from cell 0 to 15 to cover all fifteen material columns;
            // header rows use 2 as the fourth argument, data rows use 1.
            TopBorder("p21", 0, 15, 2, 2);
            BottomBorder("p21", 0, 15, 2, 2, 0);
            TopBorder("p22", 0, 15, 2, 2);
            BottomBorder("p22", 0, 15, 2, 2, 0);
            TopBorder("p01", 0, 15, 1, 2);
            BottomBorder("p01", 0, 15, 1, 2, 0);

            FormatRow("n21", 2, 0, 0, 2, 2);
            FormatRow("n22", 1, 0, 0, 2, 2);
            FormatRow("n01", 4, 0, 0, 2, 2);

            // The parameter rows use the range 0 to 2, matching their two cells.
            TopBorder("n21", 0, 2, 2, 2);
            BottomBorder("n21", 0, 2, 2, 2, 0);
            TopBorder("n22", 0, 2, 2, 2);
            BottomBorder("n22", 0, 2, 2, 2, 0);
            TopBorder("n01", 0, 2, 1, 2);
            BottomBorder("n01", 0, 2, 1, 2, 0);
        }
    }
}
