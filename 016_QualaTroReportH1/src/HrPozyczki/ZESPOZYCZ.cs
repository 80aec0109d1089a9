/*
 * Builds and prints a report of employee loans: each row shows the employee number, name, loan
 * type, grant date, loan amount, instalment and repayment date, and a final row totals the
 * amounts. A90 assembles the SQL text in the inherited field s1 by swapping text placeholders for
 * the chosen filters and sort, then opens the query. A91 sets report properties and prints the two
 * column-header rows. A00 hides the columns, resets the row counter and totals, and runs steps 90
 * and 91 (matching the names A90 and A91) with selekcja set to true. A01 then prints one numbered
 * row per record and adds it into t2, which A02 prints as the totals row. A99 declares the
 * selection fields offered to the user, and Init registers the column formats that every DruP row
 * uses.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPozyczki
{
    /// <summary>
    /// The state shared between methods (s1, p, t, t2, sort, status_p, WarSelekt, selekcja) is
    /// inherited from ReportBase; only Init is an override here.
    /// </summary>
    public class ZESPOZYCZ : ReportBase
    {
        /// <summary>
        /// Builds the query by plain text substitution on the template, so the tokens "1=1",
        /// "sortuj" and "WHERE" must stay spelled exactly as they are in the template for the
        /// Replace calls to find them.
        /// </summary>
        public void A90()
        {
            // The column order fixes the indices A01 reads: t[0] nr_prac, t[1] nazwisko, t[2]
            // imie, t[3] rodzaj, t[4] d_pozyczki, t[5] k_pozyczki, t[6] k_raty, t[7] d_zakon, t[8]
            // status. "1=1" is a filter slot that is always true if left unreplaced, and "sortuj"
            // is a sort slot that the branches below always fill.
            s1 = @"SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			poz.rodzaj,
            			poz.d_pozyczki,
            			poz.k_pozyczki,
            			poz.k_raty,
            			poz.d_zakon,
            			poz.status
            	FROM ka_pozyczki poz
            	JOIN ka_umowy um ON um.id = poz.id_ka_umowy
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	WHERE per.prac is not null and 1=1
            	ORDER BY rodzaj,sortuj";

            // Only "A" and "S" change the filter. Any other non-empty value leaves "1=1", so both
            // active and repaid loans are listed. A loan whose status is NULL is coalesced to
            // false and therefore counts as active.
            if (!IsEmpty(status_p)) // Selekcja po aktywne/spłacone
            {
                if (status_p == "A")
                    s1 = Replace(s1, "1=1", " coalesce(poz.status,false) = false"); // AKTYWNE POZYCZKI
                if (status_p == "S")
                    s1 = Replace(s1, "1=1", " coalesce(poz.status,false) = true"); // SPŁACONE POZYCZKI
            }
            // Every branch fills the "sortuj" slot, so the ORDER BY is always valid. Only "E"
            // sorts by nr_prac; an empty value, "N" or anything else sorts by surname. For
            // example, sort = "E" yields "ORDER BY rodzaj,per.nr_prac".
            if(IsEmpty(sort))
                s1 = Replace(s1, "sortuj", "per.nazwisko "); // SORTOWANIE PO NAZWISKU
            else
                if (sort == "E")
                    s1 = Replace(s1, "sortuj", "per.nr_prac "); // SORTOWANIE PO NUMERZE EWID
                else
                    if (sort == "N")
                        s1 = Replace(s1, "sortuj", "per.nazwisko "); // SORT. PO NAZWISKU
                    else
                        s1 = Replace(s1, "sortuj", "per.nazwisko "); // SORT. PO NAZWISKU

            // The extra condition goes directly after WHERE and is followed by AND, so the
            // existing conditions (per.prac and the status slot) still apply after it.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND "); // SELEKCJA WARSELEKT

            // The command is set only after all substitutions, because the text in s1 is final at
            // this point.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);

        }
        /// <summary>
        /// Sets report-level flags and the title, then prints the column headers as two rows, p21
        /// and p22, so that two-word headings such as "Data" / "przyznania" stack vertically.
        /// </summary>
        public void A91()
        {
            raport_strona       = true;   // true=Strona powtarzana dla każdej strony raportu
            raport_move         = true;   // true = Automatyczna zamiana kolejności kolumn wydruku
            raport_nazwa        = "Pożyczki";
            raport_selekcja     = true;
            raport_nazwa_rm1    = "";
            raport_nazwa_rm2    = "";

            // The general heading algorithm runs before the two column-header rows are printed.
            RunAlgor("NAGLOWEK0");
            // Each header row passes eight texts, one per column, matching the eight p21 and p22
            // formats registered in Init, in the same order.
            DruP("p21","Lp.","Numer","Nazwisko i imię","Rodzaj "  ,"Data      ","Kwota" ,"Rata"   ,"Data     ");
            DruP("p22","   ","     ","               ","       ","przyznania","     " ,"    "  ,"spłacenia");  
        }
        /// <summary>
        /// Report start-up; it must run before A01, because A01 relies on p, t2 and the open query
        /// prepared here.
        /// </summary>
        public void A00()
		{
            // Hides columns p00 to p07, whose labels follow the same eight-column order as the
            // headers and the A01 row.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko i imię", true);
            ColumnHide("p03", "Rodzaj", true);
            ColumnHide("p04", "Data przyznania", true);
            ColumnHide("p05", "Kwota", true);
            ColumnHide("p06", "Rata", true);
            ColumnHide("p07", "Data spłacenia", true);
            // Resets the row counter: A01 increments p before printing, so the first row is
            // numbered 1 and the third is numbered 3.
            p = 0;
            // selekcja is true only while steps 90 and 91 run and is switched back off before the
            // totals are cleared.
            selekcja = true;
            RunAlgor(raportShort, 90);      // SELEKCJA WARUNKU toru selekcja
            Header(raportShort, 91);        // NAGLOWKI RAPORTU
            selekcja = false;

            // t2 is cleared here so that A02 prints totals of this run only.
            t2 = SqlZerujT(t2);
            // Both tables are created with Tabl(0) and passed with "t" to SqlSorti.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t",TOrder, TKumul);

        }
        /// <summary>
        /// Called once per query row; t holds the current record in the column order of the SELECT
        /// in A90.
        /// </summary>
        public void A01()
		{
            // GŁÓWNA WERSJA METODY CYKLICZNEJ

            p++;

			// Prints eight values for the eight p01 formats: counter, number, surname and first
			// name joined by a space into the 31-wide column, type, grant date, amount, instalment
			// and repayment date. t[8] (status) is not printed.
			DruP("p01",p,
                        t[0],                        
                        t[1] + " "+ 
                        t[2],                       
                        t[3],                       
                        t[4],                       
                        t[5],                       
                        t[6],                       
                        t[7]);

            // Adds the current row into t2. A02 prints only t2[5] and t2[6], the loan amount and
            // instalment columns.
            t2 = TablSum(t2, t);
        }
        /// <summary>
        /// Totals row: "Razem" sits in the fifth column, which p02 formats as 11X bold instead of a
        /// date, and t2[5] and t2[6] use the bold amount formats in Init.
        /// </summary>
        public void A02()
        {
            DruP("p02", "", "", "", "", "Razem", t2[5], t2[6], "");
            
        }
        /// <summary>
        /// Declares the selection fields, one per WARS call. The shared locals set first act as
        /// defaults, and some calls pass literal values in their place (dropDownStyle 1, visibility
        /// 1, an empty operator).
        /// </summary>
        public void A99()  // Metoda wywoływana dla zdefiniowania p.w. selekcji
        {

            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";

            widocznosc = 3;              // 3-tylda ~, pole edytowalne
                                         // 3-ma prawo modyf. jest widoczone w sekcji Selekcja
                                         // 2-nie ma prawa modyfikacji, jest widoczne w sekcji Selekcja
                                         // 1-ma prawo modyfikacji, nie jest widoczne w sekcji Selekcja
                                         // 0-nie ma prawa modyfikacji, nie jest widoczne w sekcji Selekcja
                                         // DATA W FORMACIE RRRR-MM-DD
            varName = "sli"; // Zmienna pod którą pod select będzie dostępna w klauzuli WHERE zapytania pod raport

            fieldName = "indek"; // (wyrazenie SQL) Nazwa wyrażenia (komórki tabeli) stosowanego w algorytmie 
                                 // obługującym raport do generowania selekcji - np. widocznosc
            parName = "kkk";     // Nazwa parametru konfiguracji raportu stosowanego do wyselekcjonowania p.w. w 
                                 // algorytmie obługującym raport
            maxLength = 100;  // Maksymalna długość pola na ekranie - od 1 do 100.
            numLength = 10;   // Liczba cyfr przed przecinkiem - od 1 do 15
            dotLength = 0;    // Liczba cyfr po przecinku - od 1 do 15

            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            // 0-bez gradientu 1-od lewej ku prawrj 2-od prawej ku lewej 3-od góry ku dołowi 4-od dołu ku górze 
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Argument order for every call: control type, three length limits, choice list,
            // drop-down style, mask, three names (variable, field, parameter), visibility, label,
            // three colours, gradient, then oper, equal, lessThen and greaterThen.
            WARS(
            "TextBox",
            maxLength,           numLength,      dotLength,
            choiceList,
            dropDownStyle,
            maskEdit,
            "nr_prac", "nr_prac",   "nr_prac",          widocznosc,
            "Numer ewidencyjny",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            oper, equal, lessThen, greaterThen
            );
            WARS(
            "TextBox",
            maxLength,           numLength,      dotLength,
            choiceList,
            dropDownStyle,
            maskEdit,
            "per.nazwisko", "per.nazwisko",   "per.nazwisko",          widocznosc,
            "Nazwisko",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            oper, equal, lessThen, greaterThen
            );
            // The choice list is an SQL query returning v (the code) and k (the code plus
            // description) from the dictionary entries under the code 'POZYCZKI'.
            WARS(
            "ComboBox",
            maxLength,           numLength,      dotLength,
            "select poz.kods as v, poz.kods||'   '||poz.opis as k " +
            "from ka_slownik sl " +
            "JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id " +
            "AND sl.kods = 'POZYCZKI'",
            1,
            maskEdit,
            "rodzaj", "rodzaj",   "rodzaj",          1,
            "Rodzaj pożyczki",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            "", equal, lessThen, greaterThen
            );
            WARS(
            "MonthCalendar",
            maxLength,           numLength,      dotLength,
            choiceList,
            dropDownStyle,
            maskEdit,
            "d_pozyczki", "d_pozyczki",   "d_pozyczki",          widocznosc,
            "Data przyznania pożyczki (RRRR-MM-DD)",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            oper, equal, lessThen, greaterThen
            );
            WARS(
            "MonthCalendar",
            maxLength,           numLength,      dotLength,
            choiceList,
            dropDownStyle,
            maskEdit,
            "d_zakon", "d_zakon",   "d_zakon",          widocznosc,
            "Data zakończenia spłaty (RRRR-MM-DD)",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            oper, equal, lessThen, greaterThen
            );
            WARS(
            "Currency",
            maxLength,           numLength,      dotLength,
            choiceList,
            dropDownStyle,
            maskEdit,
            "k_pozyczki", "k_pozyczki", "k_pozyczki", widocznosc,
            "Kwota pożyczki",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            oper, equal, lessThen, greaterThen
            );
            WARS(
            "Currency",
            maxLength,           numLength,      dotLength,
            choiceList,
            dropDownStyle,
            maskEdit,
            "k_raty", "k_raty",   "k_raty",          widocznosc,
            "Kwota raty",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            oper, equal, lessThen, greaterThen
            );
            // Both name slots after "sort" are empty, so this field names no table column. Its
            // name matches the sort field that A90 tests, and its choices are 'N' and 'E'.
            WARS(
            "ComboBox",
            maxLength,           numLength,      dotLength,
            "select 'N' as v, 'Nazwisko' as k union " +
            "select 'E' as v, 'Numer ewidencyjny' as k",
            1,
            maskEdit,
            "sort", "",   "",          1,
            "Sort danych",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            "", equal, lessThen, greaterThen
            );
            // Unlike the two-column lists, this list returns three columns (v, k, o), and equal is
            // preset to "P".
            WARS(
            "ComboBox",
            maxLength,           numLength,      dotLength,
            "select 'P' as v, 'P' as k, 'Aktywni' as o union " +
            "select 'A' as v, 'A' as k, 'Archiwum' as o",
            dropDownStyle,
            maskEdit,
            "per.prac", "per.prac",   "per.prac",          1,
            "Status pracownika P Aktywni/A Archiwum",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            "", "P", lessThen, greaterThen
            );
            // As with sort, the name slots are empty. Its name matches status_p, which A90 turns
            // into the active (A) or repaid (S) filter.
            WARS(
            "ComboBox",
            maxLength,           numLength,      dotLength,
            "select 'A' as v, 'A' as k, 'Aktywne' as o union " +
            "select 'S' as v, 'S' as k, 'Spłacone' as o",
            1,
            maskEdit,
            "status_p", "",   "",          1,
            "Status pożyczki",         
            foreColor,           backColor1,      backColor2,
            gradientStyle,
            "", equal, lessThen, greaterThen
            );
		}                     

        /// <summary>
        /// Each Rtf call adds one column format to the named row, in column order. The x00 to x04
        /// rows get three columns each. The p00, p01, p02, p21 and p22 rows get eight each,
        /// matching the eight values every DruP call passes.
        /// </summary>
        public override void Init()
        {

            // The x rows share CourierNew10 in DarkSlateGray, with column widths 37X, 5X and 43X.
            Rtf("x00", "37X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x00", "5X", Fonts.CourierNew10,   Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x00", "43X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x01", "37X", Fonts.CourierNew10,  Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x01", "5X", Fonts.CourierNew10,   Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x01", "43X", Fonts.CourierNew10,  Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x02", "37X", Fonts.CourierNew10,  Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x02", "5X", Fonts.CourierNew10,   Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x02", "43X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x03", "37X", Fonts.CourierNew10,  Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x03", "5X", Fonts.CourierNew10,   Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x03", "43X", Fonts.CourierNew10,  Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x04", "37X", Fonts.CourierNew10,  Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x04", "5X", Fonts.CourierNew10,   Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x04", "43X", Fonts.CourierNew10,  Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            // The header rows use Arial9, left-aligned, with widths 4X, 6X, 31X, 7X and then four
            // 9X columns.
            Rtf("p21", "4X", Fonts.Arial9, Alignment.Left);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.Left);
            Rtf("p21", "31X", Fonts.Arial9, Alignment.Left);
            Rtf("p21", "7X", Fonts.Arial9, Alignment.Left);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Left);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Left);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Left);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "31X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "7X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Left);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Left);
            // p00 repeats the p01 column formats but passes the extra arguments true and Red.
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red);
            Rtf("p00", "31X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red);
            Rtf("p00", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red);
            Rtf("p00", "### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red);
            Rtf("p00", "## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red);
            Rtf("p00", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red);
            // The p01 formats apply, in order, to the A01 values: counter, number, name, type,
            // date, amount, instalment and date.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Right);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Right);
            Rtf("p01", "31X", Fonts.Arial9, Alignment.Center);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.Left);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center);
            Rtf("p01", "### ### ##0.00", Fonts.Arial9, Alignment.Right);
            Rtf("p01", "## ### ##0.00", Fonts.Arial9, Alignment.Right);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center);
            // Unlike p01, p02 uses an 11X text column in fifth place to hold the "Razem" label,
            // and Arial9Bold for the label and the two totals.
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Right, false);
            Rtf("p02", "6X", Fonts.Arial9, default(Alignment), false);
            Rtf("p02", "31X", Fonts.Arial9, Alignment.Center, false);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.Left);
            Rtf("p02", "11X", Fonts.Arial9Bold, Alignment.Left);
            Rtf("p02", "### ### ##0.00", Fonts.Arial9Bold, Alignment.Right);
            Rtf("p02", "## ### ##0.00", Fonts.Arial9Bold, Alignment.Right);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, false);
            // From here, row-level layout is set: FormatRow, TopBorder and BottomBorder are each
            // called with row names already given formats above.
            Rozmiar(0, 0);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p02", false);
            // The p rows use CourierNew12 in Black in their FormatRow calls, and the x rows use
            // CourierNew10 in DarkSlateGray.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 8, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 8, 1, 4, KnownColor.Black);
            BottomBorder("p02", 4, 7, 2, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 8, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 8, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 8, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 8, 2, 2, 0, KnownColor.Black);
        }
    }
}
