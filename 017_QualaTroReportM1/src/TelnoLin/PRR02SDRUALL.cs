/*
 * Builds a printed report for one specification record. A00 is the entry point. It resets the
 * header flags and picks the title and two type filters from raportPar. It reads the id pair T
 * from the current panel or from its master, then calls Header. Next it runs four table queries
 * through A90, prints a two-column parameter table and then a fifteen-column position table. A92
 * and A93 print the column captions once each, the first time a row arrives, and clear their
 * flags. Init registers the column styles and borders that the row names passed to DruP refer to.
 */
using QualaTro.Algor;
using System.Linq;
using System.Drawing;
namespace QualaTro.Report.M1.TelnoLin
{
    public class PRR02SDRUALL : ReportBase
    {
        /// <summary>
        /// Second type filter, set in A00 to "typ=2" or "typ=4". A00 copies it into wh_2 for loop
        /// passes 1 and 3, so it must be assigned before the loop runs.
        /// </summary>
        private object wh_1;

        /// <summary>
        /// Opens one query built from the shared fields tabela, tabspec and wh_2, so callers must
        /// set all three first. The text joins tabela (alias o) to kraty.&lt;tabspec&gt; on s.id =
        /// o.id_&lt;tabspec&gt;, restricted to the spec id.
        /// </summary>
        public void A90()
        {
                // The trailing "1=1" is only a marker that the next line swaps for wh_2. For
                // example, tabela kraty.kro_masa_materialu with wh_2 "typ=1" ends the text with
                // "WHERE o.id_kro_zlec_spec=:_id_spec and typ=1".
                s1 = "\tSELECT s.nazwa, \r\n" + "                           o.opis\r\n" + "            \t\tFROM " + tabela + " o\r\n" + "            \t\tJOIN kraty." + tabspec + " s ON s.id = o." + "id_" + tabspec + "\r\n" + "            \t\tWHERE o.id_kro_zlec_spec=:_id_spec" + " and 1=1";
                s1 = Replace( s1, "1=1", wh_2 );

                // The command is set before its parameter is added and the query is opened, and
                // _id_spec is bound as a long from t_id.
                SqlSetCommand(s1);
                SqlAddParameterT<long>( "_id_spec", t_id );
                SqlOpenQuery();
        }

        /// <summary>
        /// Fills the header fields: page and move flags, title from tyt_rap, selection flag and two
        /// empty name fields. It then runs NAGLOWEK0. tyt_rap is only filled in A00, so the title
        /// is empty unless A00 ran first.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tyt_rap;
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor( "NAGLOWEK0" );
        }

        /// <summary>
        /// Prints the position-table captions: fifteen in row p21, one per column that A00 prints
        /// in p01, followed by an empty p22 row. Clearing nag stops the caption rows from repeating
        /// for later records.
        /// </summary>
        public void A92()
        {
            LineMove( 1, 5 );
            DruP( "p21", "Mag.", "Indeks", "Nazwa", "J. miar.", "C. zak.", "C. umo.", "C. dos.", "Dł. n", "Gr. n", "Wys. n", "Sze. n", "Dł. r", "Gr. r", "Wys. r", "Sze. r" );
            // The blank row still passes fifteen values, so it fills the same fifteen columns as
            // p21.
            DruP( "p22", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" );
            nag = false;
        }

        /// <summary>
        /// Prints the two captions of the parameter table in row n21 and an empty n22 row, then
        /// clears nag_93 so they appear once.
        /// </summary>
        public void A93()
        {
            DruP( "n21", "Parametr", "Wartość" );
            DruP( "n22", "", "" );
            nag_93 = false;
        }

        /// <summary>
        /// Entry point of the report; it fills the shared fields that A90, A91 and A01 read.
        /// </summary>
        public void A00()
        {
            // Both flags are set again on each run, so each new run prints both caption blocks on
            // its first rows.
            nag = true;
            nag_93 = true;

            RaportParT = raportPar;

            // Only the exact value "N" gives filters typ=1 and typ=2. Any other value, including
            // empty, gives typ=3 and typ=4 and the second title.
            if( RaportParT == "N" )
            {
                tyt_rap = "Obliczenia nominał";
                wh = "typ=1";
                wh_1 = "typ=2";
            }

            else
            {
                tyt_rap = "Obliczenia rzeczywiste";
                wh = "typ=3";
                wh_1 = "typ=4";
            }

            // The source of the ids depends on the panel. On PRR01SPEC2 they are read from the
            // panel itself, otherwise from its master. T[0] later binds _id_spec and T[1] binds
            // _id.
            tn = PanelName();
            if( tn == "PRR01SPEC2" )
            {
                T = (object[])( ReadField( "id", "id_kro_zlec" ) );
                t_id = T[0];
            }

            else
            {
                T = (object[])( ReadFieldMaster( "id", "id_kro_zlec" ) );
                t_id = T[0];
            }
            raport = "PRR02SDRUALL";
            // raport must be set before Header, and A01 calls Header with the same name and 91
            // again.
            Header( raport, 91 );

            dynamic parametr, pozycja;
            // Four passes, one per table. Each sets tabela, tabspec, nazwa and wh_2 before A90
            // reads them. Pass 0 uses wh, and passes 1 and 3 use wh_1. Pass 2 uses "true", which
            // turns the filter into "and true" and so adds no restriction. x is reset to 0 only in
            // pass 0.
            for( int j = 0; j < 4; j++ )
            {
                if( j == 0 )
                {
                    tabela = "kraty.kro_masa_materialu";
                    tabspec = "kro_zlec_spec";
                    nazwa = "Masy Materiału";
                    wh_2 = wh;
                    x = 0;
                }

                else if( j == 1 )
                {
                    tabela = "kraty.kro_cena_materialu";
                    tabspec = "kro_zlec_spec";
                    nazwa = "Ceny Materiału";
                    wh_2 = wh_1;
                }

                else if( j == 2 )
                {
                    tabela = "kraty.kro_koszty_produkcji";
                    tabspec = "kro_zlec_spec";
                    nazwa = "Koszty Produkcji";
                    wh_2 = "true";
                }

                else if( j == 3 )
                {
                    tabela = "kraty.kro_kalkulacja";
                    tabspec = "kro_zlec_spec";
                    nazwa = "Kalkulacja ";
                    wh_2 = wh_1;
                }
                A90();

                // Each pass gets new TOrder and TKumul values from Tabl(0) before SqlSorti runs on
                // the query A90 has just opened.
                TOrder = Tabl( 0 );
                TKumul = Tabl( 0 );
                SqlSorti( "t", TOrder, TKumul );
            }

            // Parameter rows for the spec id, with rows of typ 'OG' first, then the rest ordered
            // by grupa and lporz. The query is opened on slot 2 and read only on slot 2.
            s3 = "\t\r\n" + "                        SELECT display, \r\n" + "                               wartosc\r\n" + "            \t\t    FROM kraty.kro_zlec_parametry\r\n" + "            \t\t    WHERE id_kro_zlec_spec = :_id_spec" + "\r\n" + "            \t\t    ORDER BY case when typ = 'OG' then 1 else 2 end, grupa, lporz";
            SqlSetCommand( s3 );
            SqlAddParameterT<long>( "_id_spec", T[0] );
            SqlOpenQuery( 2 );
            LineMove( 1, 5 );

            // Captions are printed lazily inside the loop. If the query returns no rows, neither
            // the n21/n22 captions nor any n01 row appear.
            while( SqlRead( 2, out parametr ) )
            {
                if( nag_93 )
                {
                    A93();
                }

                // Each row prints display and wartosc into the two n01 columns.
                DruP( "n01", parametr[0], parametr[1] );
            }

            // The inner select takes the rows of kro_zlec_ceny_m for order :_id whose id_mg_slin
            // also appears in kro_dane_produkcyjne for spec :_id_spec. The left joins keep a row
            // even when a lookup is missing, and its fields are then null. The fifteen selected
            // columns are, in order, the indexes 0 to 14 printed below.
            s2 = "\r\n" + "            \t select m.magazyn,\r\n" + "            \t        s.indek,\r\n" + "            \t        x.nazwa,\r\n" + "            \t        j.jmiar,\r\n" + "            \t        x.cena0,\r\n" + "            \t        cena00,\r\n" + "            \t        poz.cena0 as cena_kpr,\r\n" + "            \t        n_dlugosc,\r\n" + "            \t        n_grubosc,\r\n" + "            \t        n_wysokosc,\r\n" + "            \t        n_szerokosc,\r\n" + "            \t        r_dlugosc,\r\n" + "            \t        r_grubosc,\r\n" + "            \t        r_wysokosc,\r\n" + "            \t        r_szerokosc \r\n" + "                from\r\n" + "            \t\t(SELECT id_mg_magazyny,\r\n" + "            \t\t\tid_mg_slin,\r\n" + "            \t\t\ty.nazwa,\r\n" + "            \t\t\tid_mg_jmiar,\r\n" + "            \t\t\tcena0,\r\n" + "            \t\t\tcena00,\r\n" + "            \t\t\tid_mg_kpr,\r\n" + "            \t\t\tn_dlugosc,\r\n" + "            \t\t\tn_grubosc,\r\n" + "            \t\t\tn_wysokosc,\r\n" + "            \t\t\tn_szerokosc,\r\n" + "            \t\t\tr_dlugosc,\r\n" + "            \t\t\tr_grubosc,\r\n" + "            \t\t\tr_wysokosc,\r\n" + "            \t\t\tr_szerokosc\r\n" + "            \t\t\t\tFROM kraty.kro_zlec_ceny_m y\r\n" + "            \t\t\t\tWHERE id_kro_zlec = :_id and id_mg_slin in (SELECT id_mg_slin FROM kraty.kro_dane_produkcyjne WHERE id_kro_zlec_spec = :_id_spec) ) x\r\n" + "            \t\t\t\tleft join mg_magazyny m on m.id = x.id_mg_magazyny\r\n" + "            \t\t\t\tleft join mg_slin s on s.id = x.id_mg_slin\r\n" + "            \t\t\t\tleft join mg_jmiar j on j.id = x.id_mg_jmiar\r\n" + "            \t\t\t\tleft join mg_kpr kpr on kpr.id = x.id_mg_kpr\r\n" + "            \t\t\t\tleft join mg_velsavik_pozycje poz on poz.id = kpr.id_mg_velsavik_pozycje\r\n" + "            \t\t\tORDER BY x.nazwa";
            SqlSetCommand( s2 );
            // Two ids are bound here: T[1] as the order id and T[0] as the spec id, both as long.
            SqlAddParameterT<long>( "_id", T[1] );
            SqlAddParameterT<long>( "_id_spec", T[0] );
            SqlOpenQuery( 1 );

            // Read on slot 1, which matches the slot the position query was opened on. The
            // captions appear only once a first row exists.
            while( SqlRead( 1, out pozycja ) )
            {
                if( nag )
                {
                    A92();
                }

                // Exactly fifteen values are passed, one per p01 column that Init registers.
                // Changing the select list means changing this call, the captions in A92 and the
                // p01 styles together.
                DruP(
                    "p01",
                    pozycja[0],
                    pozycja[1],
                    pozycja[2],
                    pozycja[3],
                    pozycja[4],
                    pozycja[5],
                    pozycja[6],
                    pozycja[7],
                    pozycja[8],
                    pozycja[9],
                    pozycja[10],
                    pozycja[11],
                    pozycja[12],
                    pozycja[13],
                    pozycja[14] );
            }
        }

        /// <summary>
        /// When i is 3 it starts a new page, redraws the header and resets x to 0. The x offset is
        /// shared with A02 and with pass 0 of A00.
        /// </summary>
        public void A01()
        {
            if( i == 3 )
            {
                NowaStrona();
                Header( raport, 91 );
                x = 0;
            }

            // At x 0 it draws t[0] at y 25 above the nazwa label at 33. Later blocks draw only
            // nazwa, shifted down by x.
            if( x == 0 )
            {
                Draw( "STR", t[0], "Verdana", 10, 1, 0, 0, 0, 65, ( 25 + x ), 0 );
                Draw( "STR", nazwa, "Verdana", 10, 1, 0, 0, 0, 85, ( 33 + x ), 0 );
            }

            else
            {
                Draw( "STR", nazwa, "Verdana", 10, 1, 0, 0, 0, 85, ( 33 + x ), 0 );
            }
            // Then t[1] is drawn in size 8 at y 40 + x. After that, x grows by yDraw + 10 so the
            // next block stacks below. For example, from x 0 with yDraw 20, x becomes 30, the next
            // nazwa lands at 63 and t[1] at 70.
            Draw( "STR", t[1], "Verdana", 8, 0, 0, 0, 0, 5, ( 40 + x ), 0 );
            x = x + yDraw + 10;
        }

        /// <summary>
        /// Moves the print line past the drawn blocks by x + 10. For example, x 30 gives
        /// LineMove(1, 40).
        /// </summary>
        public void A02()
        {
            LineMove( 1, x + 10 );
        }

        /// <summary>
        /// The Rtf calls for each row name line up, in order, with the values DruP passes for that
        /// name. There are fifteen for p21, p22, p00 and p01 and two each for n21, n22, n00 and
        /// n01. The widths must match across these groups so header and data columns align: 5, 9,
        /// 25, 5, three at 6 and eight at 4.
        /// </summary>
        public override void Init()
        {
            Rtf( "p21", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            // In p01 the first three columns are centered and the remaining twelve are left
            // aligned. Every p21 caption is centered.
            Rtf( "p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            // The parameter rows use two columns of width 34 and 18 in Arial10. Only the value
            // column of n01 is left aligned.
            Rtf( "n21", "34X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "n21", "18X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "n22", "34X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "n22", "18X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "n00", "34X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "n00", "18X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "n01", "34X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf( "n01", "18X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

            Rozmiar( 100, 0 );

            MarginesInit( 0, 0, 5, 2 );
            // The header rows p21, p22, n21 and n22 pass 2 as the third border argument, while the
            // data rows p01 and n01 pass 1. Each border range runs from 0 to the group's column
            // count: 15 for the p rows and 2 for the n rows.
            FormatRow( "p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            TopBorder( "p21", 0, 15, 2, 2, KnownColor.Black );
            BottomBorder( "p21", 0, 15, 2, 2, 0, KnownColor.Black );
            TopBorder( "p22", 0, 15, 2, 2, KnownColor.Black );
            BottomBorder( "p22", 0, 15, 2, 2, 0, KnownColor.Black );
            TopBorder( "p01", 0, 15, 1, 2, KnownColor.Black );
            BottomBorder( "p01", 0, 15, 1, 2, 0, KnownColor.Black );
            // The n rows repeat the p-row settings for FormatRow, so both tables share row spacing
            // and font.
            FormatRow( "n21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "n22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow( "n01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            TopBorder( "n21", 0, 2, 2, 2, KnownColor.Black );
            BottomBorder( "n21", 0, 2, 2, 2, 0, KnownColor.Black );
            TopBorder( "n22", 0, 2, 2, 2, KnownColor.Black );
            BottomBorder( "n22", 0, 2, 2, 2, 0, KnownColor.Black );
            TopBorder( "n01", 0, 2, 1, 2, KnownColor.Black );
            BottomBorder( "n01", 0, 2, 1, 2, 0, KnownColor.Black );
        }
    }

}
