/*
 * A99 sets a group of shared fields, builds two SQL choice lists and two default values, then
 * calls WARS seven times with them. Each call reads the shared fields as they stand at that
 * moment, so they must be assigned before the calls. Only some calls replace individual shared
 * values with their own literals.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGSTAZODG : ReportBase
    {
        public void A99()
        {
            // These values are shared by all seven WARS calls below, so a change here affects
            // every call that doesn't pass its own value in that position.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 200;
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


            // Choice list for the department combo: DISTINCT ON (poz.kods) returns one row per
            // code, with the code as v and "code description" as k.
            dz = @" SELECT DISTINCT ON (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            	";

            // Same query shape, read from the dictionary whose code is 'GRUPSTAN'.
            grupstan = @"SELECT DISTINCT ON (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			FROM ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
            	";

            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            // Builds a year-month string from rokKal and mcKal, padding the month to two digits,
            // so year Y and month 3 give "Y-03".
            prrmm = rokKal.ToString() + "-" + PadLeft(mcKal, 2, "0");

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The SQL string goes in the choiceList position, and "C" replaces maskEdit for both
            // combo boxes.
            WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dzial", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Passes empty strings for both field names, with "=" as the operator and today's date
            // in dd as the value.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // Targets the second element of staz cast to date, with operator "~*^" and the
            // year-month string prrmm.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "staz_data", "staz[2]::date", "staz[2]::date", widocznosc, "Data nabycia", foreColor, backColor1, backColor2, gradientStyle, "~*^", prrmm, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        }
    }
}
