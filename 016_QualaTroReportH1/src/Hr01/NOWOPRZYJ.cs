/*
 * Builds a list of employees whose contracts start within a chosen span of months, read from
 * contracts joined to persons, work places, insurance codes and engagements. A99 declares the
 * selection fields, and A90 turns the chosen sort and filter into the query text, binds the two
 * year-month bounds and opens the query. A91 sets the report title from those bounds and prints
 * the two column-title rows. A00 sets the column captions, runs the query and header steps with
 * selekcja raised, resets the row counter p and calls SqlSorti over "t". A01 prints one numbered
 * detail row from t. Init defines the cell widths, fonts, alignment and borders that those printed
 * rows use.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.Hr01
{
    public class NOWOPRZYJ : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // Each derived table keeps, per contract, only the newest insurance-code or engagement
            // row dated before the first day of the month after the end month. DISTINCT ON keeps
            // the first row of each id_ka_umowy group, and the d_od or d_angazu DESC ordering
            // makes that the latest one. For b_mc 3 the bound is Y-3-01 plus one month, the first
            // of month 4, so rows up to the last day of month 3 count. The LEFT JOINs keep
            // contracts with no such row, giving null code or etatc. The word sortuj appears twice
            // and is replaced in both places below.
            s1 = @"
            	SELECT
            		per.nr_prac,
            		per.nazwisko,
            		per.imie,
            		mp.prdz2,
            		um.d_start,
            		poz.kod,
            		sortuj,
            		per.pesel,
            		etatc
            	FROM ka_umowy um
            	JOIN ka_perso per ON per.id = um.id_ka_perso
                 LEFT JOIN ka_miejsce_prac mp ON mp.id=um.id_ka_miejsce_prac
            	LEFT JOIN
            	    (SELECT DISTINCT ON (id_ka_umowy) id_ka_umowy, id_ka_zus_kod_poz
            		FROM ka_kod_ubez
            		JOIN ka_umowy u ON u.id = id_ka_umowy
            		where d_od < ((:b_rok||'-'||:b_mc||'-01')::date + interval '1 month' )
            		ORDER BY id_ka_umowy,d_od DESC) kod ON kod.id_ka_umowy=um.id
            	LEFT JOIN
            	    (SELECT DISTINCT ON (id_ka_umowy) id_ka_umowy, etatc
            		FROM ka_angaze
            		JOIN ka_umowy u ON u.id = id_ka_umowy
            		where d_angazu < ((:b_rok||'-'||:b_mc||'-01')::date + interval '1 month' )
            		ORDER BY id_ka_umowy,d_angazu DESC) ang ON ang.id_ka_umowy=um.id
            	LEFT JOIN ka_zus_kod_poz poz ON poz.id = kod.id_ka_zus_kod_poz
            	WHERE ((SELECT EXTRACT(YEAR FROM um.d_start)),(SELECT EXTRACT(MONTH FROM um.d_start))) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY sortuj";

            // String.Replace swaps every occurrence of sortuj, so the chosen expression becomes
            // both the seventh selected column and the ORDER BY key. That keeps pesel and etatc at
            // positions 7 and 8, where A01 reads them through t. Only "E" sorts by staff number.
            // An empty value, "N" and anything else sort by surname followed by first name.
            if(IsEmpty(sort))
            {
                s1 = s1.Replace("sortuj", "per.nazwisko||per.imie ");                
            }
            else if(sort=="E"){
                s1 = s1.Replace("sortuj", "per.nr_prac ");
            }
            else if(sort=="N"){
                s1 = s1.Replace("sortuj", "per.nazwisko||per.imie ");
            }
            else
            {
                s1 = s1.Replace("sortuj", "per.nazwisko||per.imie ");
            }

            // The replace is case-sensitive, so it matches only the uppercase outer WHERE and
            // leaves the lowercase where of both subqueries untouched. The selection conditions
            // are placed ahead of the month range and joined to it with AND.
            if( WarSelekt != "" ) { s1 = s1.Replace( "WHERE", "WHERE "+WarSelekt+" AND " ); }

            // The command text is set before the parameters are added. The names match the :a_ and
            // :b_ placeholders. The b pair is used three times: in both subquery cut-offs and in
            // the upper bound of the range.
            SqlSetCommand( s1 );
            // The range test compares (year, month) pairs in order, year first. With a start of
            // (Y,11) and an end of (Y+1,2), a contract starting at (Y+1,1) qualifies because it is
            // at least (Y,11) and at most (Y+1,2). One at (Y+1,3) falls outside.
            SqlAddParameter( "a_rok", rokKala );
            SqlAddParameter( "a_mc" , mcKala  );
            SqlAddParameter( "b_rok", rokKalb );
            SqlAddParameter( "b_mc" , mcKalb  );
            SqlOpenQuery(0, null);
        }

        public void A91()
        {
            // Sets page and selection flags for the report, then the title and the two month-year
            // captions built from the start and end pairs.
            raport_strona  = true;
            raport_move    = true;
            raport_nazwa   = "Nowo zatrudnieni";
            raport_selekcja= true;
            raport_nazwa_rm1 = MiesiacRok( mcKala, rokKala );
            raport_nazwa_rm2 = MiesiacRok( mcKalb, rokKalb );
                     //    Lp.   Numer     Nazwisko i imie   Pesel       Miejsce     Data    Kod ubezp. et.
            RunAlgor("NAGLOWEK0",0);
            // The eight captions fill the eight p21 cells that Init defines, with widths 4, 6, 32,
            // 12, 7, 9, 9 and 5. The p22 line adds second-line words under the same cells, and
            // blank strings keep the columns aligned.
            DruP( "p21" , "Lp." , "Numer" , "Nazwisko i imię", "Pesel", "Miejsce", "Data     ", "Kod   ", "Etat" );
            DruP( "p22" , "   " , "     " , "               ", "     ", "pracy  ", "przyjęcia", "ubezp.", "    " );
        }

        public void A00()
        {
            // Registers a caption for each of the eight report columns p00 to p07, in the same
            // order as the printed cells.
            ColumnHide("p00", "Lp", true); 
            ColumnHide("p01", "Numer", true); 
            ColumnHide("p02", "Nazwisko i imię", true); 
            ColumnHide("p03", "Pesel", true); 
            ColumnHide("p04", "Miejsce pracy", true); 
            ColumnHide("p05", "Data przyjęcia", true); 
            ColumnHide("p06", "Kod ubezpieczenia", true); 
            ColumnHide("p07", "Etat", true); 
            // selekcja stays true only while the query is built and opened and the header is
            // printed. It is cleared before the detail rows are produced.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            // p is zeroed here, so the first A01 call prints Lp. 1 and each later row adds one.
            p = 0;
            // TOrder and TKumul both come from Tabl(0) and are passed with the name "t" to
            // SqlSorti, whose columns A01 then reads.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti( "t", TOrder, TKumul );
        }

        public void A01()
        {
            // Increments the counter before printing, so numbering is 1-based.
            p = p + 1;
            // The t positions follow the SELECT list: 0 staff number, 1 and 2 surname and first
            // name joined with one space, 7 pesel, 3 work place, 4 contract start, 5 insurance
            // code and 8 etatc. Position 6, the sort expression, is skipped. Reordering the SELECT
            // columns shifts these indices.
            DruP( "p01",p,t[0],t[1]+" "+t[2],t[7],t[3],t[4],t[5],t[8] );
        }

        public void A99()
        {
            // These shared settings are reset once and passed to every WARS call below. Only some
            // arguments vary per call: the control type, the choice query, the drop-down style,
            // the names, the visibility and the default.
            choiceList    = "";
            dropDownStyle = 0;
            maskEdit      = "";
            widocznosc    = 3;
            varName       = "sli";
            fieldName     = "indek";
            parName       = "kkk";
            maxLength     =   14;
            numLength     =   10;
            dotLength     =    0;
            foreColor     = "0;0;0";
            backColor1    = "230;232;222";
            backColor2    = "237;235;224";
            gradientStyle =    0;
            oper          = "";
            equal         = "";
            lessThen      = "";
            greaterThen   = "";
            // The staff-number and surname text boxes use widocznosc 3. The work-place box passes
            // a literal 1 for both the drop-down style and the visibility instead.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen );
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen );
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,            1, maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1 , "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen );
            // The sort combo offers the values N and E, the same strings A90 tests. Its field and
            // parameter names are empty, and an empty oper is passed instead of the shared one.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1  , "Sort danych"     , foreColor, backColor1, backColor2, gradientStyle, ""  , equal, lessThen, greaterThen );
            // The status combo filters on per.prac, with P for active and A for archive. It passes
            // "Aktywni" in the equal position, while every other call passes the shared empty
            // value there.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k", dropDownStyle, maskEdit, "per.prac", "per.prac", "per.prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "Aktywni", lessThen, greaterThen );
            // The two year-month pickers are added after the other fields.
            ComboRokMc(true);
            ComboRokMc2(true);
        }

        public override void Init()
        {
            // The x00 to x04 styles each get three cells, 37, 5 and 43 wide in that order, in
            // Courier New 10 and dark slate gray. Alignment changes from style to style. The bold
            // flag is true for x00 to x03 and false for x04.
            Rtf("x00","37X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x00" , "5X"  , Fonts.CourierNew10, Alignment.Left , true  , System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x00" ,"43X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x01" ,"37X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x01" , "5X"  , Fonts.CourierNew10, Alignment.Right  , true  , System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x01" ,"43X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x02" ,"37X", Fonts.CourierNew10, Alignment.CenterCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x02" , "5X"  , Fonts.CourierNew10, Alignment.Right  , true  , System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x02" ,"43X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x03" ,"37X", Fonts.CourierNew10, Alignment.CenterCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x03" , "5X"  , Fonts.CourierNew10, Alignment.Right  , true  , System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x03" ,"43X", Fonts.CourierNew10, Alignment.CenterCenter, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x04" ,"37X", Fonts.CourierNew10, Alignment.CenterCenter, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x04" , "5X"  , Fonts.CourierNew10, Alignment.Left  , false  , System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            Rtf("x04" ,"43X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White );
            //Column Title
            Rtf( "p21", "4X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p21", "6X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p21", "32X"  , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p21", "12X"  , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p21", "7X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p21", "9X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p21", "9X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p21", "5X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "4X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "6X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "32X"  , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "12X"  , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "7X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "9X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "9X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p22", "5X"   , Fonts.Arial9, Alignment.Right, true,  System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            // The p00 cells share the detail column widths but are red. The sixth cell uses the
            // Add.MM.yyyy format in place of a width.
            Rtf( "p00", "4X"   , Fonts.Arial9, Alignment.CenterCenter, true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            Rtf( "p00", "6X"   , Fonts.Arial9, Alignment.CenterCenter, true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            Rtf( "p00", "32X"  , Fonts.Arial9, Alignment.Left  , true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            Rtf( "p00", "12X"  , Fonts.Arial9, Alignment.Right , true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            Rtf( "p00", "7X"   , Fonts.Arial9, Alignment.Right , true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            Rtf( "p00", "Add.MM.yyyy"   , Fonts.Arial9, Alignment.Left  , true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            Rtf( "p00", "9X"   , Fonts.Arial9, Alignment.Right , true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            Rtf( "p00", "5X"   , Fonts.Arial9, Alignment.Right , true,  System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White );
            //Detail
            Rtf( "p01","4X" , Fonts.Arial9, Alignment.CenterCenter , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p01","6X" , Fonts.Arial9, Alignment.CenterCenter , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p01","32X", Fonts.Arial9, Alignment.Left         , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p01","12X", Fonts.Arial9, Alignment.Left         , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p01","7X" , Fonts.Arial9, Alignment.Right        , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p01","Add.MM.yyyy", Fonts.Arial9, Alignment.Left , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p01","9X" , Fonts.Arial9, Alignment.Right        , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p01","5X" , Fonts.Arial9, Alignment.Right        , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            // The p02 cells repeat the p01 widths and formats. They differ in alignment, and the
            // first four cells have the bold flag false.
            Rtf( "p02","4X" , Fonts.Arial9, Alignment.CenterCenter , false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p02","6X" , Fonts.Arial9, Alignment.Center       , false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p02","32X", Fonts.Arial9, Alignment.Left         , false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p02","12X", Fonts.Arial9, Alignment.Right        , false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p02","7X" , Fonts.Arial9, Alignment.Right        , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p02","Add.MM.yyyy", Fonts.Arial9, Alignment.Left , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p02","9X" , Fonts.Arial9, Alignment.Right        , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            Rtf( "p02","5X" , Fonts.Arial9, Alignment.Right        , true , System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White );
            
            // The row-format and border settings below refer to the style names defined above, so
            // they follow all the Rtf calls.
            Rozmiar(0,0);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01",      4      ,     0   ,   5   ,    4   ,         2          , Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01",      0         ,   3   ,  1    ,   4   ,                    System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01",   0         ,   3   ,  1    ,   2   ,   0               ,System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02",      0      ,     0   ,   5   ,    0   ,         0          , Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03",      0      ,     0   ,   5   ,    0   ,         0          , Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04",      1      ,     0   ,   5   ,    0   ,         2          , Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04",   0         ,   3   ,  1    ,   2   ,   0               ,System.Drawing.KnownColor.DarkSlateGray);
            // p01 and p02 are set in Courier New 12 here, while their Rtf cells use Arial 9. The
            // p21 and p22 title rows get their own row spacing and borders.
            FormatRow("p01",      1      ,     0   ,  0    ,  2    ,    2               , Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02",       4      ,    0   ,  0    ,  3    ,   5                , Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p21",      2      ,     0   ,  0    ,  2    ,   2                , Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22",      1      ,     0   ,  0    ,  2    ,   2                , Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p01",      0         ,   0   ,  0    ,   2   ,                    System.Drawing.KnownColor.Black);
            BottomBorder("p01",   0        ,  8    ,  1    ,   2   ,    0              , System.Drawing.KnownColor.Black);
            TopBorder("p02",      0         ,   8   ,   1   ,   4   ,                    System.Drawing.KnownColor.Black);
            BottomBorder("p02",   0        ,  8    ,  2    ,   4   ,    0              , System.Drawing.KnownColor.Black);
            TopBorder("p21",      0         ,   8   ,   2   ,   2   ,                    System.Drawing.KnownColor.Black);
            BottomBorder("p21",   0        ,  8    ,  2    ,   2   ,    0              , System.Drawing.KnownColor.Black);
            TopBorder("p22",      0         ,   8   ,   2   ,   2   ,                    System.Drawing.KnownColor.Black);
            BottomBorder("p22",   0        ,  8    ,  2    ,   2   ,    0              , System.Drawing.KnownColor.Black);
        }
    }
}
