/*
 * Lists every person whose zlec column is not null, alongside their latest payout that is not of
 * kind 'P' and a contract chosen from the payout or by start date. A90 builds the PostgreSQL query
 * as text, then patches in the ORDER BY from sort and the WarSelekt condition before opening it.
 * A91 prints the headers. A00 resets the row counter, calls RunAlgor and Header with selekcja
 * raised, and hands the row array t to SqlSorti. A01 formats one row of t per call, and A99
 * declares the filters that supply sort, rodz_um and the selection. Init defines 13-column layouts
 * that DruP, DruY and ColumnHide must match in count and order.
 */
using QualaTro.Algor;
using System;
using System.Linq;
using System.Drawing;
namespace QualaTro.Report.H1.HrZleceniowka
{
    /// <summary>
    /// All state used here, such as s1, t, p, sort, rodz_um, WarSelekt and selekcja, is inherited
    /// from ReportBase; the class declares no fields of its own.
    /// </summary>
    public class OSTATNIAW : ReportBase
    {
        /// <summary>
        /// Builds the query as one text template and rewrites it by plain string replacement. The
        /// rewrite order is: the placeholder sortuj becomes the ORDER BY expression, then the
        /// selection is spliced after the outer WHERE, and only then is the command set and opened.
        /// The um2 join keeps, per person, the contract array with the greatest start-date text.
        /// The last column is T only when all seven flags are true; a NULL flag makes the AND NULL,
        /// so the CASE yields N.
        /// </summary>
        public void A90()
        {
            // For each person, pl_bparch keeps the greatest text array; PostgreSQL compares arrays
            // element by element, so year plus month decides first, then payout date text, then
            // kind, code and contract id. The two-digit month padding keeps months in order:
            // September gives a key ending 09, below October's 10, whereas an unpadded 9 would
            // sort above 10. rodzaj_um <> 'P' also drops rows with NULL kind. Element 5, the
            // contract id, is matched against ka_umowa.id cast to text.
            s1 = @"
            	SELECT 	pr.id,
            		zlec,
            		nr_zlec,
            		nazwisko,
            		imie,
            		mp.prdz2,
            		max_wyplata[1] as prrmm,
            		max_wyplata[2] as data,
            		idodd,
            		max_wyplata[3] as rodzaj_umowy,
            		um.numer,
            		um.d_od,
            		coalesce(d_end_umowy,d_do),
            		max_wyplata[4] as kod_zus,
            		umowa[3],
            		umowa[4],
            		umowa[1],
            		umowa[2],
            		case when (emer_p and rent_p and chor_p and wypadz and fp and fgsp and zdrow) then 'T' else 'N' end
            	FROM ka_perso pr
            	LEFT JOIN
            	( select id_ka_perso, max(ARRAY[rok||lpad(mc::text,2,'0')::text,d_wyplaty::text,rodzaj_um::text,kod_zus::text,id_ka_umowa::text]) as max_wyplata
            	  from pl_bparch
            	  where rodzaj_um <> 'P'
            	  group by id_ka_perso ) w ON w.id_ka_perso = pr.id
            	LEFT JOIN ka_miejsce_prac mp on mp.id = pr.id_ka_miejsce_prac
            	LEFT JOIN ka_umowa um ON um.id::text = max_wyplata[5]
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(d_end_umowy,d_do)::text,rodzaj_um::text,numer::text]) as umowa
            			  FROM ka_umowa
            			  GROUP BY id_ka_perso ) um2 ON um2.id_ka_perso = pr.id
            	LEFT JOIN ka_oddzial od on od.id = um.id_ka_oddzial
            	WHERE zlec is not null
            	ORDER BY sortuj
            		";
            // Empty sort, E and any unrecognised value all order by nr_zlec. N, R and M build one
            // concatenated text key, where rpad pads or cuts the surname to 60 characters so the
            // first name always starts at the same position.
            if (IsEmpty(sort)) { s1 = s1.Replace("sortuj", "nr_zlec"); }
            else
            {
                if (sort == "E") { s1 = s1.Replace("sortuj", "nr_zlec"); }
                else
                {
                    if (sort == "N") { s1 = s1.Replace("sortuj", "rpad(pr.nazwisko,60)||pr.imie "); }
                    else
                    {
                        // R orders by the kind of the latest-started contract; coalesce to a space
                        // gives persons without any contract a non-null key instead of dropping
                        // the whole concatenation to NULL.
                        if (sort == "R") { s1 = s1.Replace("sortuj", "coalesce(umowa[3],' ')||rpad(pr.nazwisko,60)||pr.imie "); }
                        else
                        {
                            // M concatenates mp.prdz2 without coalesce; in PostgreSQL text || NULL
                            // is NULL, so persons without a workplace get a NULL key, which
                            // ascending order places after all others.
                            if (sort == "M") { s1 = s1.Replace("sortuj", "mp.prdz2||rpad(pr.nazwisko,60)||pr.imie "); }
                            else
                            {
                                s1 = s1.Replace("sortuj", "nr_zlec");
                            }
                        }
                    }
                }
            }
            // Replace is ordinal and case-sensitive, so only the outer uppercase WHERE gets the
            // condition and the lowercase where inside the pl_bparch subquery stays untouched. The
            // condition is inserted as raw text and must use names visible in the outer query,
            // such as pr.nr_zlec, mp.prdz2, idodd or pr.zlec from A99.
            if (WarSelekt != "") { s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND "); }
            SqlSetCommand(s1);
            SqlOpenQuery();
        }
        /// <summary>
        /// Sets the report flags and title and runs the NAGLOWEK0 algorithm before printing the two
        /// header rows. Each row passes 13 labels, one per column of the p21 and p22 layouts in
        /// Init; p22 carries the second line of the label above it, so the two lists must keep the
        /// same positions.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Ostatnia wypłata zleceniobiorcy";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0"); // jak się coś dzieje na poczatku raportu
            DruP("p21", "Lp.", "Numer  ", "Nazwisko i imię", "Miejsce", "Rok    ", "Data   ", "Odd", "Z/D", "Nr   ", "Data", "  ", "Kod  ", "Um.");
            DruP("p22", "   ", "       ", "               ", "pracy  ", "miesiąc", "wypłaty", "   ", "   ", "umowy", "od  ", "do", "ubezp", "ozus.");
        }
        /// <summary>
        /// Names the 13 columns for ColumnHide in the same order as the layouts in Init and the
        /// values in A01. It also resets p before any row is printed. selekcja is true only across
        /// RunAlgor(raportShort, 90) and Header(raportShort, 91) and is lowered right after.
        /// </summary>
        public void A00()
        {
            ColumnHide("p00", "Lp", true); 
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko i imię", true);
            ColumnHide("p03", "Miejsce pracy", true);
            ColumnHide("p04", "Rok miesiąc wypłaty", true);
            ColumnHide("p05", "Data wypłaty", true);
            ColumnHide("p06", "Oddział", true);
            ColumnHide("p07", "Rodzaj umowy", true);
            ColumnHide("p08", "Numer umowy", true);
            ColumnHide("p09", "Data umowy od", true);
            ColumnHide("p10", "Data umowy do", true);
            ColumnHide("p11", "Kod tytułu ubezpieczenia", true);
            ColumnHide("p12", "Umowa ozusowana", true);

            p = 0;
            selekcja = true; RunAlgor(raportShort, 90); Header(raportShort, 91); selekcja = false;
            TOrder = Tabl(0);  // Zainicjowanie tablicy sortowania 
            TKumul = Tabl(0); // Zainicjowanie tablicy kumulantow
            // TOrder and TKumul are passed exactly as Tabl(0) built them, together with the name
            // of the row array t that A01 reads.
            SqlSorti("t", TOrder, TKumul);
        }
        /// <summary>
        /// Reads t by the SELECT order in A90. Index 2 is nr_zlec, 3 and 4 are surname and first
        /// name, and 5 is the workplace. Indexes 6 to 8 are year-month, payout date and idodd.
        /// Indexes 9 to 12 are kind, number, start and end of the payout's contract, 13 is kod_zus,
        /// 14 to 17 are the same four fields from the latest-started contract, and 18 is T or N.
        /// </summary>
        public void A01()
        {
            // The SELECT lists umowa[3], umowa[4], umowa[1], umowa[2] in that order, so t[14..17]
            // line up with t[9..12] as kind, number, start, end. Without rodz_um, this swap also
            // fills the contract columns for persons who have no payout row, where t[9..12] would
            // be empty.
            if (!rodz_um) { /* nie wypłata z umowy */ t[9] = t[14]; t[10] = t[15]; t[11] = t[16]; t[12] = t[17]; }
            // p counts printed rows from 0 set in A00, so the first row shows Lp 1.
            p = p + 1;
            // Passes 13 values, matching the 13 p01 columns in Init: surname and first name are
            // joined with a space into one column. t[0], t[1] and t[14..17] are not printed
            // directly.
            DruY("p01", p, t[2], t[3] + " " + t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[18]);
        }
        public void A02()             //  Podsumowanie na koniec raportu
        {
            x = 1;  /* Pomijac to co poniżej */
        }
        /// <summary>
        /// Declares the selection controls in display order. The template variables set first are
        /// shared by the calls; the arguments after maskEdit are given per control as three names,
        /// a visibility value and the label. The controls with field names use names that A90's
        /// outer query can resolve.
        /// </summary>
        public void A99()             //  Lista warunków wyboru
        {
            /* Pierwszy TextBox - wzór */
            choiceList     = "";
            dropDownStyle  = 0;
            maskEdit       = "";
            maxLength      = 14;
            numLength      = 10;
            dotLength      = 0;
            widocznosc     = 3;
            varName        = "sli";
            fieldName      = "indek";
            parName        = "kkk";
            foreColor      = "0;0;0";
            backColor1     = "230;232;222";
            backColor2     = "237;235;224";
            gradientStyle  = 0;
            oper           = "";
            equal          = "";
            lessThen       = "";
            greaterThen    = "";
            WARS("TextBox", maxLength, numLength, dotLength,
                   choiceList, dropDownStyle, maskEdit, "nr_zlec", "pr.nr_zlec", "nr_zlec", widocznosc,
                   "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength,
            choiceList, dropDownStyle, maskEdit, "nazwisko", "pr.nazwisko", "nazwisko", widocznosc,
            "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Miejsce pracy and Oddział pass dropDownStyle 1 and visibility 1 in place of the
            // template's 0 and 3.
            WARS("TextBox", maxLength, numLength, dotLength,
            choiceList, 1, maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1,
            "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength,
                choiceList, 1, maskEdit, "idodd", "idodd", "idodd", 1,
                "Oddział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Each option pairs a value v with a label k. The values N, E, M and R are the letters
            // A90 tests in sort, so adding an option needs a matching branch there or it falls
            // back to nr_zlec. The field names are empty here, as for rodz_um below.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'M' as v, 'Miejsce pracy' as k union select 'R' as v, 'Rodzaj umowy' as k ", 1,
                maskEdit, "sort", "", "", 1,
                "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Uses operator = with 0 as its equal argument. A01 keeps the payout's own contract
            // data when rodz_um is true and switches to the latest-started contract when it is
            // false.
            WARS("CheckBox", maxLength, numLength, dotLength,
                choiceList, dropDownStyle, maskEdit, "rodz_um", "", "", 1,
                "Dane o umowie z wypłaty?", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            // Offers values P and A on pr.zlec. It uses the ~ operator, which is a
            // regular-expression match in PostgreSQL, and passes Aktywni as the equal argument.
            WARS("ComboBox", maxLength, numLength, dotLength, 
                "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k",dropDownStyle,
                    maskEdit, "pr.zlec", "pr.zlec", "pr.zlec", 1,
                    "Status zleceniobiorcy", foreColor, backColor1, backColor2, gradientStyle, "~", "Aktywni", lessThen, greaterThen);
        }
        /// <summary>
        /// Rtf calls are grouped by tag, and each group's calls line up one to one with the values
        /// printed under that tag. x00 to x04 have three entries each, with widths 37, 5 and 43.
        /// p21, p22, p00, P00, p01 and P01 share the 13 widths 4, 5, 29, 5, 5, 9, 4, 2, 5, 9, 9, 6,
        /// 3. Changing a column means editing all six groups together with DruP in A91, ColumnHide
        /// in A00 and DruY in A01.
        /// </summary>
        public override void Init()
        {
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.BottomRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.BottomLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.BottomRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.BottomRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.BottomRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.BottomLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.BottomLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "29X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "29X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "29X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // P00 with an uppercase P is a tag separate from p00, and its entries repeat those of
            // p00.
            Rtf("P00", "4X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "29X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "2X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "6X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 is the tag A01 prints with DruY. Its third entry uses 29Y where the other tags
            // use 29X. Entries 6, 10 and 11 use a date pattern instead of a width, matching the
            // payout date t[7] and the contract dates t[11] and t[12], or t[16] and t[17] after
            // the swap in A01.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "29Y", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats p01's entries except that the third is 29X.
            Rtf("P01", "4X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "29X", Fonts.Arial8, Alignment.BottomLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "2X", Fonts.Arial8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row formats and borders follow the column definitions and refer to the same tag
            // strings, so a renamed tag must be renamed in every Rtf, FormatRow, TopBorder and
            // BottomBorder call.
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p01 and P01 differ here only in the first FormatRow argument, 1 against 0, while the
            // two header rows use 2 and 1.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 13, 1, 2, 0, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 13, 1, 2, 0, KnownColor.Black);

            TopBorder("p21", 0, 13, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 13, 2, 2, 0, KnownColor.Black);

            TopBorder("p22", 0, 13, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 13, 2, 2, 0, KnownColor.Black);
        }
    }
}
