/*
 * Declares a report's input parameters through a run of WARS calls, each passing a control kind,
 * sizes, an option source, three field names, a visibility value, a Polish label, colours and a
 * set of operator and default slots. The fields set first belong to the inherited ReportBase state
 * and act as defaults shared by the calls. A call that needs something else passes a literal
 * inline instead of changing the field, so the calls after it still get the defaults. Combo box
 * options come from SQL strings, and both date defaults come from one formatted current date.
 */
namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDNDZIECI : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            // These values fill the choice list, drop-down style, mask and visibility slots of
            // most calls below. Visibility 3 is the usual value; the sort, checkbox and workplace
            // calls pass 1 instead.
            choiceList = "";

            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;

            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            // Every call passes these three sizes, except the two current-date calendars, which
            // pass 21 in the maxLength slot.
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            // These are semicolon-separated triples passed unchanged to every call.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // DISTINCT ON (poz.kods) keeps one row per code. Column v is the bare code and k is
            // the code, a space and the description, taken from entries whose parent dictionary
            // has kods 'GRUPSTAN'.
            grupstan = @"select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			from ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'";

            // This has the same shape as grupstan, filtered on dictionary kods 'DZIAŁ'. It feeds
            // the department combo box.
            dz = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' ";

            // Unlike the dictionary queries, this uses the position name as both v and k, and
            // sorts it.
            st = @"select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";

            // dd is today's date with a four-digit year and a zero-padded month and day. It goes
            // in the equal slot of the two calendars below.
            d = Now();
            dd = Format(d, "yyyy-MM-dd");

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.nazwisko", "x.nazwisko", "x.nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.imie", "x.imie", "x.imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Some calls give different strings for the first and second names, such as nrprac and
            // nr_prac, or etat and etatc.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nrprac", "nr_prac", "nrprac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "etat", "etatc", "etat", widocznosc, "Etat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Combo box calls put a SQL string in the choice list slot and "C" in the mask slot.
            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dział- aktualny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This call passes 1 for both drop-down style and visibility instead of the shared
            // fields.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "prdz2", "x.prdz2", "prdz2", 1, "Miejsce pracy - aktualne", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa - aktualna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, st, dropDownStyle, "C", "stanowisko", "stanowisko", "stanowisko", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The options are a literal four-row union: N, E, D and M with their labels. Its
            // second and third names and its operator are empty.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, "C", "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_start", "d_start", "d_start", widocznosc, "Data zatrudnienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_end", "d_end", "d_end", widocznosc, "Data zwolnienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Each checkbox passes operator "=" and "0" in the equal slot, with empty second and
            // third names.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "podsumowanie", "", "", 1, "Drukować dodatkowe podsumownaie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawieszony", "", "", 1, "Czy uwzględniać kartotekę zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            // Both calendars pass 21 as maxLength, 3 as drop-down style and dd as the equal value.
            WARS("MonthCalendar", 21, numLength, dotLength, choiceList, 3, maskEdit, "datastan", "", "", widocznosc, "Stan zatrudnienia na", foreColor, backColor1, backColor2, gradientStyle, oper, dd, lessThen, greaterThen);
            WARS("MonthCalendar", 21, numLength, dotLength, choiceList, 3, maskEdit, "datastand", "", "", widocznosc, "Data analizy wieku dziecka", foreColor, backColor1, backColor2, gradientStyle, oper, dd, lessThen, greaterThen);

            // The equal slot takes the integers 1 and 15 here, not strings, so the child-age range
            // starts as 1 to 15.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "lata_od", "", "", widocznosc, "Ilość lat dziecka od", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "lata_do", "", "", widocznosc, "Ilosć lat dziecka do", foreColor, backColor1, backColor2, gradientStyle, "=", 15, lessThen, greaterThen);

        }
    }
}
