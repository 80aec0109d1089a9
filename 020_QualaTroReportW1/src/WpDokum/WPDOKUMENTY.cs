/*
 * Builds a printed list of equipment documents for a range of calendar months. A99 declares the
 * filter fields offered to the user. A00 runs step 90 (the query in A90), prints the page header
 * through step 91 (A91) and sorts the result into t1. A01 then handles one sorted row at a time
 * and A02 prints a subtotal line. Rows come from two sources merged with union all: posted
 * documents, and the equipment register entries themselves, which are shown as type 'OT '. A01 and
 * A91 share sym and naz so the current register heading can reappear under the column captions.
 * Init fixes the columns of every print style these steps use.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpDokum
{
    public class WPDOKUMENTY : ReportBase
    {
        /// <summary>
        /// Builds and opens the report query. Each result row has twelve columns in a fixed order:
        /// symbol, register name, year, month, type, document number, date, inventory number, item
        /// name, quantity, price and value. A00, A01 and A02 address these columns by index 0 to
        /// 11, so both union branches must keep this count and this order.
        /// </summary>
        public  void    A90()
        {
            // The price depends on the document type. For 'LT' it is the register's current price
            // (cena_obecna, then cena_brutto_obecna). For 'ZM' it is the price stored on the
            // document. For any other type it is the register price (cena, then cena_brutto). Each
            // choice falls back to 0.0. The value is quantity times price rounded to 2 places,
            // e.g. 2.5 × 4.333 = 10.8325 → 10.83, and it becomes 0 if the quantity is null. The
            // row-value between compares year first and then month, so 2023/11 to 2024/02 takes
            // four months across the year end. The second branch casts its literals so its column
            // types line up with the first branch. WHERE true gives the filter added below a place
            // to attach.
            sel =
            @"
            select *
            from (
                   select r.symbol, r.nazwa::character varying,d.rok_kal, d.mc_kal, t.typ,  d.numer_dok, d.data,
                          e.nr_inw, e.nazwa, coalesce(d.ilosc,0),
            			case when t.typ='LT' then coalesce(e.cena_obecna,e.cena_brutto_obecna,0.0)
            		   		when t.typ='ZM' then coalesce(d.cena,d.cena_brutto,0.0)
            		   		else coalesce(e.cena,e.cena_brutto,0.0) end as cena,
            			case when t.typ='LT' then coalesce(round(d.ilosc*coalesce(e.cena_obecna,e.cena_brutto_obecna,0.0),2),0)
            				when t.typ='ZM' then coalesce(round(d.ilosc*coalesce(d.cena,d.cena_brutto,0.0),2),0)
            				else  coalesce(round(d.ilosc*coalesce(e.cena,e.cena_brutto,0.0),2),0)  end,
            			przekazanie_oddzial
                   from wp_dokumenty d
                   left join wp_miejsca       m on m.id=d.id_wp_miejsca
                   left join wp_typ_dokumentu t on t.id=d.id_wp_typ_dokumentu
                   left join wp_ewidencja     e on e.id=d.id_wp_ewidencja
                   left join wp_rejestry      r on r.id=e.id_wp_rejestry
                   where (d.rok_kal,d.mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)
                   union all
                   select r.symbol, r.nazwa::character varying, e.rok_kal, e.mc_kal,'OT '::character varying(3) as typ,
                          0::int as numer_dok,  e.data,
                          nr_inw, e.nazwa,  e.ilosc, coalesce(cena,cena_brutto,0.0) as cena, round(e.ilosc*coalesce(e.cena,e.cena_brutto,0.0),2),
             		     null::text as przekazanie_oddzial
                   from wp_ewidencja e
                   left join wp_rejestry  r on r.id=e.id_wp_rejestry
                   where (e.rok_kal,e.mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)
                ) x
            WHERE true
            order by symbol,typ,rok_kal,mc_kal,numer_dok
                 ";

            // An empty WarSelekt leaves the query unfiltered, with only WHERE true.
            if (WarSelekt !="")
            {
                // String.Replace is case-sensitive, so only the outer upper-case WHERE is matched;
                // the inner filters are written as lower-case where. An upper-case WHERE added
                // anywhere else in the text would also receive the condition. The condition runs
                // against the outer alias x and can name its columns, e.g. "typ='LT'" turns the
                // clause into WHERE typ='LT' AND true.
                sel = sel.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }

            // Both union branches use the same four parameter names, so each bound value applies
            // to both date filters.
            SqlSetCommand( sel);
            // rokKala/mcKala are the lower bound and rokKalb/mcKalb the upper bound, matching
            // their positions in the between pairs.
            SqlAddParameter("rokKala", rokKala);
            SqlAddParameter("rokKalb", rokKalb);
            SqlAddParameter("mcKala",  mcKala);
            SqlAddParameter("mcKalb",  mcKalb);

            SqlOpenQuery(0);
        } // A90

        /// <summary>
        /// Page header step: sets the report title and the from and to month names, runs the shared
        /// header algorithm, then prints two caption lines. The ten captions match the ten values
        /// A01 prints for each detail row.
        /// </summary>
        public void   A91()
        {
            raport_strona       =   true;
            raport_move         =   true;
            raport_nazwa        =   "Wyposażenie - Zestawienie dowodów";
            raport_selekcja     =   true;
            // MiesiacRok takes the month first and then the year, for both range ends.
            raport_nazwa_rm1    =   MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2    =   MiesiacRok(mcKalb, rokKalb);

            RunAlgor("NAGLOWEK0", 0);
            // p21 and p22 have identical column widths in Init, so the second line's words
            // (dokumentu, inwentarzowy) sit directly under Numer in the same columns.
            DruP( "p21", " Rok", "Mc", "Typ", "Numer ", "Data", "    Numer   ", " Nazwa ", "Ilość",  "Cena", "Wartość" );
            DruP( "p22", "    ", "  ", "   ", "dokumentu", " ", "inwentarzowy", "       ", "     ",    "    ", "       " );

            // sym is empty on the first call, because A00 clears it just before Header. A01 sets
            // it when a register group starts, and later header calls then repeat that group's
            // heading under the captions.
            if (sym != "")
            {
                DruP("p10", "", "", sym, "", naz, "", "", "", "", "", "", "" );
            }

        }


        /// <summary>
        /// Starting step: prepares the shared state, opens and sorts the data, and sets up the
        /// accumulators that A01 and A02 use.
        /// </summary>
        public void   A00()
        {
            // Cleared before Header runs, so the header step does not print a heading left from a
            // previous run.
            sym ="";
            naz ="";

            // An empty druk_dok becomes true, so the p01 style is formatted as if the checkbox
            // were set unless the user cleared it.
            druk_dok =  IsEmpty(druk_dok) ? true : druk_dok;

            FormatDruk("p01", druk_dok);
            // The query must be open before the sort below reads from it.
            RunAlgor(raportShort, 90);

            // selekcja is raised only for the header call and lowered right after, so the flag is
            // in effect for that call alone.
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;

            // t2 and t3 start as empty rows with the query's twelve-column shape: two strings, two
            // integers, a string, an integer, three strings and three decimals for quantity, price
            // and value. t1 rows can then be summed into them with TablSum.
            t2  =   Tabl("", "", 0, 0, "", 0, "", "", "", 0.00M, 0.00M, 0.00M);
            t3  =   Tabl("", "", 0, 0, "", 0, "", "", "", 0.00M, 0.00M, 0.00M);

            // A sentinel symbol, so the first row in A01 starts a group unless its symbol is this
            // exact text.
            symbol_old = "><><";
            // Sort keys are column indexes: symbol (0), type (4), year (2), month (3).
            TOrder  =   Tabl(0, 4, 2, 3);
            TKumul  =   Tabl(6, 0);

            // t1 is the name under which A01 and A02 later read the current row.
            SqlSorti("t1", TOrder, TKumul);

            FormatDot("p01", 7, -2);
        }

        /// <summary>
        /// Row step, run with the current sorted row in t1.
        /// </summary>
        public void   A01()
        {
            // A new symbol starts a register group. The symbol and name are kept in sym and naz
            // for A91, and a p10 heading is printed above the row. Because rows are sorted by
            // symbol first, each register gets exactly one heading in the row stream.
            if (t1[0] != symbol_old)
            {
                symbol_old =    t1[0];
                sym        =    t1[0];
                naz        =    t1[1];
                DruP( "p10", "", "", t1[0], "", t1[1], "", "", "", "", "", "", "" );
            }
            // Columns 2 to 11 map one to one onto the ten p21 captions: year, month, type, number,
            // date, inventory number, name, quantity, price, value.
            DruP( "p01", t1[ 2], t1[ 3], t1[ 4], t1[ 5], t1[ 6], t1[ 7], t1[ 8], t1[ 9], t1[10], t1[11] );

            // Each row is added into t2, which A02 prints and then resets.
            t2 = TablSum(t2, t1);
        }

        /// <summary>
        /// Prints a bold p02 line with t2's column 4 in the Typ position and column 11 in the
        /// Wartość position. It then adds the current row into t3 and resets t2 to the empty shape
        /// from A00, so the next subtotal starts from zero.
        /// </summary>
        public void   A02()
        {
            DruP( "p02", "", "", t2[4], "", "", "", "", "", "", t2[11] );
            t3 = TablSum(t3, t1);

            t2  =   Tabl("", "", 0, 0, "", 0, "", "", "", 0.00M, 0.00M, 0.00M);
        }

        public void   A03()
        {
        }

        /// <summary>
        /// Declares the selection fields shown to the user, one WARS call per field, in display
        /// order.
        /// </summary>
        public void   A99()
        {
            // These locals supply the common WARS arguments and are reused unchanged by every
            // field below.
            choiceList      =   ""    ;
            dropDownStyle   =   0     ;
            maskEdit        =   ""    ;
            widocznosc      =   3     ;
            varName         =   "kon" ;
            fieldName       =   "aa.konto";
            parName         =   "kkk";
            maxLength       =   100   ;
            numLength       =   10    ;
            dotLength       =   0     ;
            foreColor       =   "0;0;0"    ;
            backColor1      =   "230;232;222"   ;
            backColor2      =   "237;235;224"   ;
            gradientStyle   =   0    ;
            oper            =   ""   ;
            equal           =   ""   ;
            lessThen        =   ""   ;
            greaterThen     =   ""   ;

            // The text fields use names equal to outer column names of the A90 query (symbol, typ,
            // nr_inw). That matches where A90 places the WarSelekt condition.
            WARS
            (
                "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                "symbol", "symbol","symbol", widocznosc, "Rejestr", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
            );

            WARS
            (
                "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                "typ", "typ","typ", widocznosc, "Typ dokumentu", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
            );

            WARS
            (
                "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                "nr_inw", "nr_inw","nr_inw", widocznosc, "Numer inwentarzowy", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
            );
            // The checkbox sets druk_dok, which A00 reads. Unlike the text fields, it has an empty
            // field name, visibility 1, operator "=" and value "1".
            WARS
            (
                "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "druk_dok", "","", 1, "Drukować analitycznie dokumenty", foreColor,
                backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen
            );

            // The transfer field is offered only for these three idfirm values; for any other
            // value it is left out.
            if (idfirm == "DEM" || idfirm == "ODG" || idfirm == "WPK")
            {
                // Returns the branch code as v, code plus space plus name as k, and the name alone
                // as o, sorted by k.
                sel1 = "select oddz as v,oddz||' '||oddz_nazwa  as k,oddz_nazwa as o from wpx_oddz order by k";
                // The field name przekazanie_oddzial matches the last column of the A90 query,
                // which is null for register-entry rows.
                WARS
                (
                    "ComboBox", maxLength, numLength, dotLength, sel1, 1, maskEdit,
                    "przekazanie_oddzial", "przekazanie_oddzial","przekazanie_oddzial", 3, "Przekazanie do/od", foreColor,
                    backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen
                );
            }
            ComboRokMc(true);
            ComboRokMc2(true);
        }

        /// <summary>
        /// Defines every print style as a sequence of columns, one Rtf call per column from left to
        /// right, followed by row formatting and borders. Each p style has ten columns, matching
        /// the ten values that A91, A01 and A02 pass to DruP for p21, p22, p01 and p02.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 share one three-column layout of 37, 5 and 43; they differ only in
            // alignment and in the boolean argument.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false,  System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            /* P */
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial8, Alignment.Center, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Center, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "33X", Fonts.Arial8, Alignment.Center, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p22 repeats p21 column for column, so the two caption lines stay aligned.
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.Center, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "33X", Fonts.Arial8, Alignment.Center, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true,   System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "31X", Fonts.Arial8, Alignment.Left, true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);

            // The p01 columns follow the A01 detail order. The quantity pattern ####0.0000# gives
            // four fixed decimals and one optional one, e.g. 2.5 prints as 2.5000 and 1.23456 as
            // 1.23456.
            Rtf("p01", "99999", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "99", Fonts.Arial8, Alignment.Right, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9999", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "31Z", Fonts.Arial8, Alignment.Left, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "####0.0000#", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Each price and value pattern has three semicolon-separated sections: positive,
            // negative and zero. Read as numeric format sections, the zero section is a single
            // space, so a zero price or value prints blank instead of 0.00.
            Rtf("p01", "{### ##0.00;-### ##0.00; }", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{##### ##0.00;-##### ##0.00; }", Fonts.Arial8, Alignment.Right, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p02", "99999", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "99", Fonts.Arial8Bold, Alignment.Right, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9999", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8Bold, Alignment.Left, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8Bold, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "33X", Fonts.Arial8Bold, Alignment.Left, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "####0.00", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{### ##0.00;-### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The subtotal value column uses a longer digit-grouping pattern than the p01 detail
            // value column.
            Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p03", "99999", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "99", Fonts.Arial8, Alignment.Right, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "9999", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Left, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial8, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "33X", Fonts.Arial8, Alignment.Left, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "####0.00", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{### ##0.00;-### ##0.00; }", Fonts.Arial8, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{##### ##0.00;-##### ##0.00; }", Fonts.Arial8, Alignment.Right, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            // p10 is the register heading style; A01 and A91 put the symbol in its third column
            // and the register name in its fifth.
            Rtf("p10", "99999", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "99", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "3X", Fonts.Arial8Bold, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "9999", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "10X", Fonts.Arial8Bold, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "14X", Fonts.Arial8Bold, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "26X", Fonts.Arial8Bold, Alignment.Left, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "#####0.00", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "{#### ##0.00;-#### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, false,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p10", "{##### ##0.00;-##### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true,   System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            MarginesInit(1, 5, 5, 2);

            Orientacja(false);
            Skala(1, 100);
             
            SeparatorBeforeFirstColumn("x04", false);

            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

            /* P */
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

            FormatRow("p10", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

            // The caption, detail and subtotal styles get top and bottom borders here; p10 heading
            // rows get none.
            TopBorder("p21", 0, 10, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 10, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 10, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 10, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 10, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 10, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 10, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 10, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 10, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 10, 1, 3, 0, System.Drawing.KnownColor.Black);
        }
    }
}
