/*
 * Declares the report's input fields on the partial PRODKARTY class by setting shared inherited
 * fields such as colours, lengths and empty operator strings, then calling WARS once per field.
 * Each call passes a control kind, a field name, a caption and those shared values. The
 * assignments must come first, because each call reads their current values as its arguments. The
 * calls run in a fixed order, from work date through to grouping by employee.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class PRODKARTY : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // This value is passed only to the three CheckBox calls; the other calls pass 1 or 3
            // in that position.
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 100;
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
            // Builds a two-row list from a union: v is '1' or '2', and k is the caption shown for
            // that choice. The second WARS call passes this string where other calls pass
            // choiceList.
            sel_o = "select '1' as v,'Godziny po zamknięciu karty' as k\r\n            \t\t  union\r\n            \t\tselect '2' as v,'Godziny przed zamknięciem karty' as k\r\n            \t\t";
            // The year is copied into _rok, and the first call passes it in the position other
            // calls fill with equal, with "~" in the oper position.
            _rok = rokKal;
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", 1, "Data pracy", foreColor, backColor1, backColor2, gradientStyle, "~", _rok, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_o, 1, "C", "rodzaj", "", "", 3, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "synt", "", "", widocznosc, "Drukuj syntetycznie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "poziomo", "", "", widocznosc, "Drukuj informacje o projekcie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Each row's value and caption are the same composite key. Register R with numbers 12
            // and 3 gives R/12.3/ followed by the year. Projects with a null nr_projekt are
            // excluded.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, @"select  r.rejestr||'/'||nr_projekt||'.'||nr_projekt2||'/'||rok_kal  as v,r.rejestr||'/'||nr_projekt||'.'||nr_projekt2||'/'||rok_kal as k  from produkcja.projekt p left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where nr_projekt is not null order by rejestr,rok_kal,nr_projekt,nr_projekt2", dropDownStyle, "C", "nr_karty", "nr_karty", "nr_karty", 3, "Nr projektu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Only this call passes a trailing argument: a comma-separated list of three
            // operators.
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data_zlec", "data_zlec", "data_zlec", 1, "Data projektu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen, "=,<>,<=>");
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data_wykonania", "data_wykonania", "data_wykonania", 1, "Data wykonania projektu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rok_kal", "rok_kal", "rok_kal", 1, "Rok projektu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct opis as v,opis as k from produkcja.projekt_praca order by k", dropDownStyle, "C", "opis", "opis", "opis", 3, "Opis czynności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Both columns hold the same surname-plus-first-name text, so ordering by column 1
            // sorts by that name.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct nazwisko||' '||imie as k,nazwisko||' '||imie as v from ka_perso where prac is not null order by 1", dropDownStyle, "C", "pracownik", "pracownik", "pracownik", 3, "Pracownik", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupprac", "", "", widocznosc, "Grupuj po pracowniku", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
    }
}
