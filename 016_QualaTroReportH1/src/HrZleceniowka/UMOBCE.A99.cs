/*
 * Sets a group of shared defaults, then passes them, with per-call overrides, to a series of WARS
 * calls, one for each input control of the UMOBCE report (TextBox, ComboBox or MonthCalendar).
 * Each call gets the control type, length settings, an optional SQL choice list, the internal
 * names, a visibility value, a Polish label, colours and four comparison strings. The defaults
 * must be assigned before the calls because WARS receives them as argument values.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class UMOBCE : ReportBase
    {
        public void A99()
        {
            // These defaults reach every call that passes the variable rather than a literal, so
            // changing one here changes all those controls at once.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // Calls that pass widocznosc get 3. The sort, place-of-work, branch, contract-type and
            // status calls pass the literal 1 instead.
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 21;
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
            // dd holds today's date as a four-digit year, month and day joined by hyphens. It is
            // used only as the equal argument of the "datastan" calendar.
            d = Now();
            dd = Format(d, "yyyy-MM-dd");

            WARS("TextBox",  maxLength,  numLength,  dotLength,  choiceList,  dropDownStyle,  maskEdit,  "zlepr",  "um.zlepr",  "zlepr",  
        widocznosc,  "Zleceniobiorca / Pracownik",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            WARS("TextBox",  maxLength,  numLength,  dotLength,  choiceList,  dropDownStyle,  maskEdit,  "nazwisko",  "per.nazwisko",  "nazwisko",  
        widocznosc,  "Nazwisko",  foreColor,  backColor1,  backColor2,  gradientStyle,  "",  equal,  lessThen,  greaterThen);
            // The choice list is a SQL union returning a v column and a k column. Here it gives
            // four rows, with codes N, E, M and R, each paired with its label.
            WARS("ComboBox",  maxLength,  numLength,  dotLength,  "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'M' as v, 'Miejsce pracy' as k union select 'R' as v, 'Rodzaj umowy' as k",  1,  maskEdit,  "sort",  "",  "",  
        1,  "Sort danych",  foreColor,  backColor1,  backColor2,  gradientStyle,  "",  equal,  lessThen,  greaterThen);
            WARS("TextBox",  maxLength,  numLength,  dotLength,  choiceList,  1,  maskEdit,  "mp.prdz2",  "mp.prdz2",  "mp.prdz2",  
        1,  "Miejsce pracy",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            WARS("TextBox",  maxLength,  numLength,  dotLength,  choiceList,  1,  maskEdit,  "od.idodd",  "od.idodd",  "od.idodd",  
        1,  "Oddział",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            WARS("MonthCalendar",  maxLength,  numLength,  dotLength,  choiceList,  dropDownStyle,  maskEdit,  "d_od",  "d_od",  "d_od",  
        widocznosc,  "Data umowy od (RRRR-MM-DD)",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            WARS("MonthCalendar",  maxLength,  numLength,  dotLength,  choiceList,  dropDownStyle,  maskEdit,  "d_do",  "d_do",  "d_do",  
        widocznosc,  "Data umowy do  (RRRR-MM-DD)",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            WARS("MonthCalendar",  maxLength,  numLength,  dotLength,  choiceList,  dropDownStyle,  maskEdit,  "d_end_umowy",  "d_end_umowy",  "d_end_umowy",  
        widocznosc,  "Data rozwiązania umowy (RRRR-MM-DD)",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            // The list comes from the dictionary whose kods is 'ZLEDZ'. Its k column joins each
            // entry's code, a run of spaces and its description with the || operator.
            WARS("ComboBox",  maxLength,  numLength,  dotLength,  "select poz.kods as v, poz.kods||'       '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'ZLEDZ'",  dropDownStyle,  maskEdit,  "rodzaj_um",  "rodzaj_um",  "rodzaj_um",  
        1,  "Rodzaj umowy",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            WARS("TextBox",  maxLength,  numLength,  dotLength,  choiceList,  dropDownStyle,  maskEdit,  "numer",  "numer",  "numer",  
        widocznosc,  "Numer umowy",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  equal,  lessThen,  greaterThen);
            // This call differs from its neighbours in two ways: it passes dropDownStyle 3 instead
            // of the default 0, and it passes dd as equal.
            WARS("MonthCalendar",  maxLength,  numLength,  dotLength,  choiceList,  3,  maskEdit,  "datastan",  "",  "",  
        widocznosc,  "Stan na dzień",  foreColor,  backColor1,  backColor2,  gradientStyle,  oper,  dd,  lessThen,  greaterThen);
            // The equal value "Aktywni" matches the k label of the 'P' row, not its v code. It is
            // paired with the oper "~".
            WARS("ComboBox",  maxLength,  numLength,  dotLength,  "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k",  dropDownStyle,  maskEdit,  "aktyw",  "",  "",  
        1,  "Status zlecenioborcy/pracownika ",  foreColor,  backColor1,  backColor2,  gradientStyle,  "~",  "Aktywni",  lessThen,  greaterThen);
        }
    }

}
