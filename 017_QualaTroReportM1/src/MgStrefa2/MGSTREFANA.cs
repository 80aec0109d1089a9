/*
 * Builds a report of serial-number ranges recorded on warehouse document positions. Each line ties
 * a range to its document, warehouse and stock index and, where present, to the sales invoice and
 * the contractor or person on it. A99 declares the user parameters and Init defines the row
 * layouts. A00 drives a run: it registers hideable columns, runs steps 90 and 91, resets the line
 * counter and totals, then reads the rows into t. A90 builds and opens the query, A91 prints the
 * headings, and A01 prints one numbered line from the current row. The query's column order, the
 * headings, the Rtf layouts and A01's print call must stay aligned.
 */
using System;
using System.Linq;
using System.Drawing;


using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
    /// <summary>
    /// The step numbers passed in A00 (90 and 91) match the method names A90 and A91, so renaming
    /// these methods breaks that link.
    /// </summary>
    public class MGSTREFANA : ReportBase
    {
        //---------
        //Selekcja
        //---------

        public void A90()
        {
            // The serial range, position, document, warehouse and index joins are inner, so a
            // range appears only when all of them exist. The sale, registers, second warehouse and
            // contractor/person joins are left joins, so a document without a sale still appears
            // with empty invoice and NIP fields. rejestr joins two register codes and turns each
            // null into '', so with only one register present the result is just that code. The kp
            // value must equal sp.zlepr, and only one of the 'K' or 'P'/'Z' branches can match, so
            // nip comes from whichever one joined.
            s1 = @"
            	SELECT coalesce(rej2.rejestr,'')||coalesce(rej.rejestr,'') as rejestr,
            	 	sp.nr_faktury,
                      sp.d_dowodu,
            		sp.zlepr,
            		coalesce(per.nip,kon.nip) as nip,
            	     dmg.typdo,
                      velsavik.numer,
            		velsavik.data,
            		mg.magazyn,
            		sl.indek,
            		ser.nr_seryjny_od,
            		sztuk,
            		ser.nr_seryjny_do,
            		mgm.magazyn
            	FROM mg_serie ser
            	JOIN mg_velsavik_pozycje poz on poz.id = ser.id_mg_velsavik_pozycje
            	JOIN mg_velsavik velsavik on velsavik.id = poz.id_mg_velsavik
            	JOIN mg_dowody dmg on dmg.id = velsavik.id_mg_dowody
            	JOIN mg_magazyny mg on mg.id = velsavik.id_mg_magazyny
            	LEFT JOIN mg_magazyny mgm on mgm.id = velsavik.id_mg_magazyny2
            	JOIN mg_slin sl on sl.id = poz.id_mg_slin
            	LEFT JOIN mg_sprzedaz sp on sp.id = velsavik.id_mg_sprzedaz
            	LEFT JOIN mg_rejestry rej on rej.id = sp.id_mg_rejestry
            	LEFT JOIN mg_rejestry rej2 on rej2.id = velsavik.id_mg_rejestry
                 LEFT JOIN kontr_perso k_p ON k_p.id = sp.id_kontr_perso AND k_p.kp::text = sp.zlepr::text
            	LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                 LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	WHERE ser.nr_seryjny_od is not null AND 1=1 AND 2=2 AND (velsavik.rok_kal,velsavik.mc_kal) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY '1'||lpad(ser.nr_seryjny_od,10,'0'), dmg.typdo
            		";
            // The extra condition is placed directly after the single WHERE keyword and ANDed with
            // the rest. This relies on "WHERE" occurring only once in the query text.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
         
            // 1=1 and 2=2 are always-true markers that the optional filters replace, so an unset
            // filter leaves the query unchanged. Padding both sides to 20 digits makes a text
            // BETWEEN behave like a numeric one for digit strings. For example, number 150 with
            // range 100–199 compares '…0150' between '…0100' and '…0199'. PostgreSQL's lpad cuts
            // longer strings down to 20 characters.
            if (!IsEmpty(numer))
                s1 = Replace(s1, "1=1", " lpad(:p_numer::text,20,'0') BETWEEN lpad(ser.nr_seryjny_od,20,'0') and lpad(ser.nr_seryjny_do,20,'0') ");

            // Exact match on the stock index; it is applied only when the indek parameter is
            // filled.
            if (!IsEmpty(indek))
                s1 = Replace(s1, "2=2", ":p_indek = sl.indek ");
            // The period test compares (rok_kal, mc_kal) as a row, which PostgreSQL does year
            // first and month only on a tie. For example, 2023-11 to 2024-02 includes (2023,12)
            // and (2024,1) but not (2024,3). rokKala, mcKala, rokKalb and mcKalb are not set
            // anywhere in this class.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            // The parameters are bound under the same conditions that inserted their placeholders
            // above. Binding p_numer or p_indek without its placeholder, or the reverse, would
            // leave the command and its parameters out of step.
            if (!IsEmpty(numer))
                SqlAddParameter("p_numer", ToString(numer));
            if (!IsEmpty(indek))
                SqlAddParameter("p_indek", indek);
            SqlOpenQuery();
        }

        public void A91()
        {
            // These raport_* flags and the empty secondary names are set before the shared
            // NAGLOWEK0 step runs.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Numery seryjne kart postojowych i abonamentów";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            // The two heading lines each hold 14 cells after the row name, one per column of p01.
            // Column 1 is the line number and the rest are query columns 0–12. p21 and p22 in Init
            // define 14 formats to match.
            DruP(new String[] { "p21", "Lp.", "Rejestr", "Numer  ", "Data   ", "K/P", "Nip", "Rodzaj", "Numer ", "Data  ", "Mg", "Indeks", "Numer     ", "Ilość", "Numer     " });
            DruP(new String[] { "p22", "   ", "       ", "faktury", "faktury", "   ", "   ", "dowodu", "dowodu", "dowodu", "  ", "      ", "seryjny od", "     ", "seryjny do" });
        }

        public void A00()
        {
            // Registers the 14 printable columns, p00 to p13, under their display names so each
            // can be hidden. The order follows the p01 cells.
            ColumnHide("p00", "Liczba pojedyńcza", true);
            ColumnHide("p01", "Rejestr", true);
            ColumnHide("p02", "Numer faktury", true);
            ColumnHide("p03", "Data faktury", true);
            ColumnHide("p04", "Kontrahent/Pracownik", true);
            ColumnHide("p05", "NIP", true);
            ColumnHide("p06", "Rodzaj dowodu", true);
            ColumnHide("p07", "Numer dowodu", true);
            ColumnHide("p08", "Data dowodu", true);
            ColumnHide("p09", "Magazyn", true);
            ColumnHide("p10", "Indeks", true);
            ColumnHide("p11", "Numer seryjny od", true);
            ColumnHide("p12", "Ilość", true);
            ColumnHide("p13", "Numer seryjny do", true);

            // The order matters here: the query (step 90) is opened and the headings (step 91) are
            // printed before the counter is reset and the rows are read.
            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            lp = 0;


            // t2 collects running totals of the rows and is cleared here so each run starts from
            // zero. TOrder and TKumul are both built with Tabl(0).
            t2 = SqlZerujT(t2);
            TOrder = Tabl(0);
            TKumul = Tabl(0);


            // Reads the query result into t row by row. A01 indexes t by SELECT-list position, so
            // reordering the select list shifts every printed column.
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            // The counter is incremented before printing, so the first line is numbered 1.
            lp += 1;
            // Prints query columns 0–12 after the line number. The 14th selected column (the
            // second warehouse) is not passed here.
            DruP("p01",
                lp, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]
            );
            // Adds the current row t into the running totals t2, which A00 zeroed.
            t2 = TablSum(t2, t);
        }

        public void A02()
        {
            // Only sets x to 1.
            x = 1;
        }

        //---------
        //Parametry
        //--------

        public void A99()
        {
            // These shared fields act as defaults for the WARS calls below, which read them in
            // order. Combo and calendar entries override some of them with literal values.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;//podana ilość znaków widocznych na liście parametrów
            numLength = 10;//n elementów przed separatorem dziesiętnym
            dotLength = 0;// n elementów po separatorze dziesiętnym
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // numer and indek pass empty column arguments, unlike the entries that follow. A90
            // applies them itself through :p_numer and :p_indek. numer uses a Currency box with 10
            // integer digits and no decimals, and A90 turns it into text before comparing.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "", "", widocznosc, "Numer seryjny", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek", "", "", widocznosc, "Indeks asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // For the rest, the column names must match the aliases in the A90 query, such as
            // dmg.typdo through typdo and mg, mgm and velsavik, because the generated condition is
            // spliced into its WHERE clause.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "typdo", "typdo", "typdo", widocznosc, "Rodzaj dokumentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "velsavik.numer", "velsavik.numer", "velsavik.numer", widocznosc, "Numer dokumentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The choice-list query returns v as the stored value and k as the label: the
            // warehouse code, a space, then the name, with a null name shown as ''. The first
            // combo filters on the document's warehouse mg, the second on the second warehouse
            // mgm.
            WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "mg.magazyn", "mg.magazyn", "mg.magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "mgm.magazyn", "mgm.magazyn", "mgm.magazyn", 1, "Magazyn dla MM-", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Date filters on the invoice date and the document date. They pass oper in place of
            // equal, which the other entries give as equal.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sp.d_dowodu", "sp.d_dowodu", "sp.d_dowodu", widocznosc, "Data faktury (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "velsavik.data", "velsavik.data", "velsavik.data", widocznosc, "Data dokumentu (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
            ComboRokMc(true);
            ComboRokMc2(true);
        }

        //---------
        //Inicjacja
        //---------

        public override void Init()
        {
            // x00–x04 each get three formats (37X, 5X, 43X) in order. Only the alignment and the
            // bold flag change between rows.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // Formats are applied by position: the n-th Rtf call for a row name formats its n-th
            // printed value. The 14 calls here match the 14 heading cells. The 2X column with
            // Alignment.None is the K/P column.
            Rtf("p21", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p00 repeats the p01 layout in red. Columns 3, 12, 13 and 14 use numeric masks, and
            // columns 4 and 9 use the date mask for the invoice and document dates.
            Rtf("p00", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "#####0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "Add.MM.yyyy", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "Add.MM.yyyy", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "#########0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "#######0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "#########0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 is the detail line printed by A01. Its 14 formats must match the line number
            // plus t[0]–t[12] given there.
            Rtf("p01", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#####0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#########0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#######0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#########0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 has the same formats as p01 and differs only in the row spacing and borders set
            // below.
            Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#####0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#########0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#######0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#########0", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page size and scale are set after all the column formats are defined.
            Rozmiar(0, 0);
            Skala(1, 93);
            SeparatorBeforeFirstColumn("x04", false);

            // Row spacing, font and borders are set for each row name used above. The p rows use
            // CourierNew12 and the x rows CourierNew10.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p01 detail lines get a top border and a bottom border, and the p21/p22 heading pair
            // get both as well.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 14, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 14, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 14, 2, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 14, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 14, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 14, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 14, 2, 2, 0, KnownColor.Black);
        }
    }
}
