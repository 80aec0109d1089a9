/*
 * Builds the parameter form for an employee-hours report. A99 first sets shared defaults on
 * instance fields, then registers each filter control through successive WARS calls, passing those
 * defaults with per-field names, labels and list sources. Combo boxes take their options from SQL
 * that returns a value column v and a display column k. The fields must be set before the WARS
 * calls that read them, and the year and month pickers are added last.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrCzaspracy
{
    public partial class STATGODZ : ReportBase
    {
        public void A99()
        {
  
            // These are shared defaults. Each WARS call below receives their current values, so
            // changing one here affects every call that passes it, unless that call supplies its
            // own argument.
            p1 = 0;
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
            maxLength = 10;
            numLength = 10;
            dotLength = 0;
            // Colors are given as semicolon-separated triples of numbers.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // The format pattern yields the current date as an eight-digit year, month and day
            // string.
            dd = DataNowS("yyyyMMdd");

            // DISTINCT ON keeps one row per dictionary code. Each option stores the code as v and
            // shows the code, a space and the description as k.
            dz = @"  select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k 
                     from ka_slownik sl 
                     JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            	";

            grupstan = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k 
                          from ka_slownik sl 
                          JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
            	";

            // This query returns one fixed row, so the cumulation combo offers only D. The preset
            // in the call below matches its k text.
            selkum = @"
            			select 'D' as v, 'D-Dział' as k
            		  ";


            WARS("ComboBox", maxLength, numLength, dotLength, selkum, dropDownStyle, maskEdit, "kumulacja", "", "", widocznosc, "Rodzaj kumulacji", foreColor, backColor1, backColor2, gradientStyle, oper, "D-Dział", lessThen, greaterThen);
            // Both checkboxes pass their own visibility value 1 and an "=" operator, with presets
            // 1 and 0, instead of the shared defaults.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", 1, "Szczegółowo ?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nieob", "", "", 1, "Drukować nieobecności?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, maskEdit, "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "oddz", "oddz", "oddz", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "etatn", "etatn", "etatn", widocznosc, "Etat numerycznie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Here v is the row id while k is prdz2, so the stored value differs from the shown
            // text. One row is kept for each distinct prdz2.
            WARS("ComboBox", maxLength, numLength, dotLength, " select distinct on (prdz2) id as v, prdz2 as k from ka_miejsce_prac", dropDownStyle, "C", "miejsce_prac", "miejsce_prac", "miejsce_prac", widocznosc, "Identyfikator kadrowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
           


            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
