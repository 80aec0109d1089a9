/*
 * A99 defines the filter inputs for a report on employee medical examinations. It first sets
 * shared default fields and builds SQL lookup queries. It then passes them to one WARS call per
 * input: text boxes, calendars, combo boxes and check boxes. The fields are read as arguments at
 * each call, so they must be assigned before the first WARS call. Calls that need other values
 * pass literals instead of the field.
 */
using System.Drawing.Printing;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class BADANLEK : ReportBase
    {
        public void A99()
        {
            // Most WARS calls below pass these defaults unchanged; an input that differs passes a
            // literal instead, such as visibility 1 instead of widocznosc 3, or mask "C".
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli"; // dopasować do skladni SQL
            fieldName = "indek";  // dopasować do skladni SQL
            parName = "kkk";  // nie zmieniac
            maxLength = 100;  // ilość sumblowów parametru
            numLength = 10;  // liczba znaken całkowitych parametru
            dotLength = 0;  // liczba znaków po kropce dziesiętnej
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Position lookup returning value, key and description columns; the id is cast to text
            // so the value is a string. It feeds the "Stanowisko" combo box.
            stan = "select id::text as v,kod as k,nazwa as o  from ka_stanowiska order by kod";

            // dd is today's date as four-digit year, month and day joined by hyphens. It becomes
            // the default of the "state on" calendar, so that input starts at the current day.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            // Examination types come from dictionary entries whose kods is NAZWABADAN; the
            // description is both value and key, so the stored value equals the shown text.
            rodz_badania = "select poz.opis as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'NAZWABADAN'";

            // Each call passes a fixed argument order: control kind, three lengths, choice list,
            // drop-down style, mask, three names, visibility, label, colours, gradient, operator,
            // default value and the two bounds.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Unlike the other inputs, this one passes empty second and third names, drop-down
            // style 3 and dd as its default.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_waznosci","", "", widocznosc, "Stan na dzień (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, dd, lessThen, greaterThen);

            // Two literal choices, T and N. The default passed is the label text of the T row
            // rather than the letter, with "=" as the operator.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'T' as v,'Wykaz osób bez aktualnych badań' as k union select 'N' as v,'Wykaz osób z aktualnymi badaniami' as k", 1, "C", "typ_raportu", "", "", 1, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, "=", "Wykaz osób bez aktualnych badań", lessThen, greaterThen);

            // These names carry the bad alias, so they must match the alias used in the report's
            // SQL.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "bad.d_badania", "bad.d_badania", "bad.d_badania", widocznosc, "Data badania (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "bad.d_nastepnego", "bad.d_nastepnego", "bad.d_nastepnego", widocznosc, "Data badania następnego  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, rodz_badania, dropDownStyle, "C", "rodzaj", "rodzaj", "rodzaj", 1, "Rodzaj badania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Sort choice with four one-letter codes and an empty operator.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, "C", "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // The department is element 2 of the um array column, entered as free text with
            // drop-down style 1.
            WARS("TextBox", maxLength,numLength,dotLength,choiceList,1,maskEdit,"um.um[2]","um.um[2]","um.um[2]",1,"Dział",foreColor,backColor1,backColor2,gradientStyle, oper, equal,lessThen,greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2", 1, "C", "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, "C", "ang.ang[3]", "ang.ang[3]", "ang.ang[3]", 1, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ang.ang[2]", "ang.ang[2]", "ang.ang[2]", widocznosc, "Kategoria", foreColor,backColor1,backColor2,gradientStyle, oper, equal,lessThen,greaterThen);
            // Employee status defaults to P, listed as active, against A for archive.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", 1, "C", "per.prac", "per.prac", "per.prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

            // The second name is a SQL expression that yields false when um[3] is null and true
            // otherwise; the default is 0.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zwolnienie", "case when um[3] is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            // This check box defaults to 1, while the other check boxes default to 0.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawiesz", "", "", 1, "Uwzględnić zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dod_opis", "", "", 1, "Drukować dodatkowe informacje: kod ub.,data um. do, opis", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_stan", "", "", 1, "Drukować stanowisko", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);


            // KONIEC A99
        }
    }
}
