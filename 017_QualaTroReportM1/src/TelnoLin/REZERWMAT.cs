/*
 * Builds a printed list of materials for production orders, packages and production lists. A99
 * sets up four combo boxes named s_zl, s_pa, s_lp and skum, the same names as the fields A90
 * reads. A90 uses those fields to choose a variant, an id and a summing mode, then runs the
 * database function kraty.dostepne_materialy and joins its rows to the order, package, list,
 * warehouse, item and unit tables. A00 starts the run through RunAlgor, Header and SqlSorti, and
 * A01 prints each result row under the two header rows that A91 prints. Init declares the cell
 * layouts that these rows use.
 */
using System.Drawing;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    /// <summary>
    /// Report class whose numbered methods hold its query, header, row and selection steps, and
    /// whose Init override holds its cell layouts.
    /// </summary>
    public class REZERWMAT : ReportBase
    {
        /// <summary>
        /// Builds and opens the main query. Its parameters come from the combo selections that A99
        /// defines.
        /// </summary>
        public void A90()
        {
            // The x(...) list gives names and types to the function's output columns, and it must
            // line up with what the function returns. The left joins keep rows whose order,
            // package or list id is null, which can happen at the coarser summing levels. The
            // plain joins drop any row whose warehouse, item or unit id finds no match. The ten
            // selected columns become t[0]..t[9] in A01, in this order.
            s1 = @"
                    select zl.nr_zlec, pa.paczkanr, lp.nrlistyproduk, magazyn, indek, x.nazwa, jmiar, x.ilosc, x.ilosc_mg, x.ilosc_brak
                    from kraty.dostepne_materialy( :wariant, :_id::bigint, :kumulacja  ) x( id_kr_zlec bigint, id_kr_paczki bigint, id_kr_listyproduk bigint, id_mg_magazyny bigint,   id_mg_slin bigint, nazwa character varying,
                                                                  id_mg_jmiar bigint, cena0 numeric,  cena0_mg numeric, ilosc numeric, ilosc_mg numeric,
                                                                  ilosc_brak numeric,stan_mg numeric )
                    left join kraty.kr_zlec zl on zl.id=x.id_kr_zlec
                    left join kraty.kr_paczki pa on pa.id=x.id_kr_paczki
                    left join kraty.kr_listyproduk lp on lp.id=x.id_kr_listyproduk
            	    join mg_magazyny mg ON mg.id = x.id_mg_magazyny
               	    join mg_slin sl ON sl.id = x.id_mg_slin
            	    join mg_jmiar jm ON jm.id = x.id_mg_jmiar
            	    order by zl.nr_zlec, pa.paczkanr, lp.nrlistyproduk, mg.magazyn, x.nazwa
               ";
            SqlSetCommand(s1);
            // The most specific selection wins. A chosen production list beats a package, and a
            // package beats an order, so picking both a package and a list gives variant 1 with
            // the list's id. For example, if s_lp is empty and s_pa holds 57, the result is
            // variant 2 with _id 57.
            if (!IsEmpty(s_lp))
            {
                wariant = 1;
                _id = ToInt(s_lp);
            }
            else if (!IsEmpty(s_pa))
            {
                wariant = 2;
                _id = ToInt(s_pa);
            }
            else if (!IsEmpty(s_zl))
            {
                wariant = 3;
                _id = ToInt(s_zl);
            }
            else
            {
                // With nothing selected, variant 4 runs over everything and _id is sent as 0.
                wariant = 4;
                _id = 0;
            }
            // Only the first character is read. Every option that A99 offers for skum starts with
            // its digit 1–4 in both its value and its label, so "3. Sumowanie dla zlecenia" gives
            // 3. An empty choice falls back to 1.
            if (!IsEmpty(skum))
                kumulacja = ToInt(Substring(skum, 0, 1));
            else
                kumulacja = 1;
            // Parameter names must match the :wariant, :_id and :kumulacja placeholders. _id is
            // bound as long, in line with the ::bigint cast in the SQL.
            SqlAddParameter("wariant", wariant);
            SqlAddParameterT<long>("_id", _id);
            SqlAddParameter("kumulacja", kumulacja);
            SqlOpenQuery();
        }

        /// <summary>
        /// Prints the page header. It sets the report title flags, runs the NAGLOWEK0 algorithm and
        /// then emits the two column-title rows.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz materiałów";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor( "NAGLOWEK0", 0);
            // selekcja is cleared here, after NAGLOWEK0 has run. A00 sets it back to true at the
            // start of a run.
            selekcja = false;
            // p21 and p22 each pass eleven texts, one per cell declared for them in Init. The
            // second row finishes the titles of the first, so "Lista" over "prod." and "Ilość"
            // over "na MG" read as two-line headings.
            DruP("p21", "Lp.", "Zlec.", "Paczka", "Lista", "MG", "Indeks", "Nazwa", "Jm", "Ilość", "Ilość", "Brak    ");
            DruP("p22", "   ", "     ", "      ", "prod.", "  ", "      ", "     ", "  ", "     ", "na MG", "mater.!!");
        }

        /// <summary>
        /// Starts a run. It sets selekcja, starts the query and the header through RunAlgor and
        /// Header with raportShort, resets the row counter and hands result set "t" to SqlSorti.
        /// </summary>
        public void A00()
        {
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // lp must be zeroed before rows are read, so that A01 numbers the first row as 1 on
            // every run rather than continuing from a previous run.
            lp = 0;
            // Both key tables are built with Tabl(0) before being passed to SqlSorti together with
            // the result name "t".
            TOrder = Tabl( 0);
            TKumul = Tabl( 0);
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Called per result row. It bumps the counter and prints one p01 line.
        /// </summary>
        public void A01()
        {
            lp = lp + 1;
            // Eleven values: the running number plus the ten query columns in select order. They
            // must stay in step with the eleven p01 cells in Init and the p21/p22 titles.
            // Reordering the select list in A90 would shift the printed columns.
            DruP("p01", lp, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
	    }

        /// <summary>
        /// Defines the selection controls. A block of shared attribute variables is set once and
        /// reused by every WARS call that follows.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;

            //---------------------------------------------------------------------------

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
            wariant = 4;
            _id = 10;
            kumulacja = 1;
            // Each list offers only orders that still have a production list with id_mg_velsavik_array
            // null. The group by removes duplicates where one order has several such lists.
            string sqls = @"
            select zl.id as v, zl.rok_kal||' Z = '||lpad(zl.nr_zlec::text,5,'0') as k
            from kraty.kr_listyproduk lp
            join kraty.kr_paczki pa on pa.id=lp.id_kr_paczki
            join kraty.kr_zlec zl on zl.id=pa.id_kr_zlec
            where lp.id_mg_velsavik_array is null
            group by zl.rok_kal, zl.nr_zlec, zl.id
            order by k
                    ";
            // The "s_zl" name ties this combo to the field that A90 checks third. lpad turns order
            // number 42 into '00042', so sorting the text key k puts orders of the same rok_kal in
            // numeric order for numbers up to five digits.
            WARS("ComboBox", maxLength, numLength, dotLength, sqls, dropDownStyle, maskEdit, "s_zl", "", "", widocznosc, "Zlecenie ",
                 foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            //---------------------------------------------------------------------------

            sqls = @"
            select pa.id as v, zl.rok_kal||' Z = '||lpad(zl.nr_zlec::text,5,'0')||' P = '||pa.paczkanr as k
            from kraty.kr_listyproduk lp
            join kraty.kr_paczki pa on pa.id=lp.id_kr_paczki
            join kraty.kr_zlec zl on zl.id=pa.id_kr_zlec
            where lp.id_mg_velsavik_array is null
            group by zl.rok_kal, zl.nr_zlec, pa.id, pa.paczkanr
            order by k
                    ";
            // Package choices follow the same filter as the order list. Grouping by pa.id lists
            // each package once even when it has several matching production lists. The key adds '
            // P = ' and the package number to the order label.
            WARS("ComboBox", maxLength, numLength, dotLength, sqls, dropDownStyle, maskEdit, "s_pa", "", "", widocznosc, "Paczka ",
                 foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            //---------------------------------------------------------------------------

            sqls = @"
            select lp.id as v, zl.rok_kal||' Z = '||lpad(zl.nr_zlec::text,5,'0')||' P = '||pa.paczkanr||' LP = '||lp.nrlistyproduk as k
            from kraty.kr_listyproduk lp
            join kraty.kr_paczki pa on pa.id=lp.id_kr_paczki
            join kraty.kr_zlec zl on zl.id=pa.id_kr_zlec
            where lp.id_mg_velsavik_array is null
            order by k
                     ";
            // Production-list choices need no group by, because each row of kr_listyproduk is
            // already a single list. The key extends the package label with ' LP = ' and the list
            // number.
            WARS("ComboBox", maxLength, numLength, dotLength, sqls, dropDownStyle, maskEdit, "s_lp", "", "", widocznosc, "Lista produkcyjna ",
                 foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            //---------------------------------------------------------------------------

            sqls = @"
                  select 1 as v, '1. Sumowanie dla list produkcyjnych ' as k
            union select 2 as v, '2. Sumowanie dla paczek ' as k
            union select 3 as v, '3. Sumowanie dla zlecenia ' as k
            union select 4 as v, '4. Sumowanie globalne ' as k
            order by k
                    ";
            // Fixed summing modes built with union. Each label starts with its own value digit, so
            // ordering by k keeps them in 1–4 order and lets A90 read the mode from the first
            // character.
            WARS("ComboBox", maxLength, numLength, dotLength, sqls, dropDownStyle, maskEdit, "skum", "", "", widocznosc, "Wersja sumowań ",
                 foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            //---------------------------------------------------------------------------
        }

        /// <summary>
        /// Declares cell layouts for every row name. Each Rtf call appends one cell to the named
        /// row, with its width or format, font, alignment and colors. The order of calls for a row
        /// is the order of its cells.
        /// </summary>
        public override void Init()
        {
            // The x00–x04 rows each get three cells of widths 37, 5 and 43. They differ only in
            // alignment, and x04 has its fourth flag set to false.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 have eleven centred cells each, one per heading that A91 passes. Their
            // widths repeat those of p01, except that the last three cells are all 11.
            Rtf("p21", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "26X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "26X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 has eleven smaller Arial8 cells whose first eight widths match p01. Its last
            // three cells, of widths 10, 11 and 9, are right-aligned.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "26X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 is the data row that A01 prints. Its eleven cells hold eight text columns
            // (number, order, package, list, warehouse, item, name, unit) and three numeric ones.
            Rtf("p01", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three ;-separated sections follow .NET's positive;negative;zero custom numeric
            // layout. A zero section of just # prints no digits, so a zero quantity leaves its
            // cell blank.
            Rtf("p01", "{# ### ##0.00;-# ### ##0.00;#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{# ### ##0.00;-# ### ##0.00;#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{# ### ##0.00;-# ### ##0.00;#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 repeats the p01 layout cell for cell.
            Rtf("p02", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{# ### ##0.00;-# ### ##0.00;#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{# ### ##0.00;-# ### ##0.00;#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{# ### ##0.00;-# ### ##0.00;#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Size and scale settings applied to the report as a whole before the rows are
            // formatted.
            Rozmiar(0, 0);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("x04", false);
            // The second and third arguments of the border calls span 0 to 3 for the three-cell x
            // rows and 0 to 11 for the eleven-cell p rows.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Both header rows get a top and a bottom border, which boxes the two-line headings as
            // one band.
            TopBorder("p21", 0, 11, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 11, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 11, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 11, 2, 2, 0, KnownColor.Black);
            // The data rows get only a bottom border, so every printed material line is underlined
            // and separated from the next.
            BottomBorder("p01", 0, 11, 1, 2, 0, KnownColor.Black);
            BottomBorder("p02", 0, 11, 1, 2, 0, KnownColor.Black);
        }
   }
}
