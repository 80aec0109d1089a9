/*
 * Defines a report's filter controls by calling WARS once per control. A99 first sets shared
 * default values in inherited fields. It then builds SQL lookup queries for the combo boxes and
 * passes each one in the choice-list position. Every WARS call reuses the shared defaults and
 * overrides only the control type, names and label, plus visibility and comparison for the
 * checkboxes.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
        public partial class HRWYKETAT : ReportBase
        {
            public void A99()
            {
                // These inherited fields are the defaults that the WARS calls below read, so they
                // must be set before the first call. widocznosc 3 is the visibility passed for
                // every control except the two checkboxes.
                p1 = 0; choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc = 3; varName = "kon"; fieldName = "kontr.nip"; parName = "nip"; maxLength = 100; numLength = 10; dotLength = 0;
                foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0; oper = ""; equal = ""; lessThen = ""; greaterThen = "";
                // Today's date as yyyyMMdd, passed to the date control in the argument slot where
                // the other calls pass equal.
                dd = DataNowS("yyyyMMdd");
                // DISTINCT ON keeps one row per dictionary code. v is the code and k is the code
                // followed by its description, so code A with description X gives 'A X'.
                grupstan = @" select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k
            			 from ka_slownik sl
            			 join ka_slownik_poz poz on poz.id_ka_slownik = sl.id and sl.kods = 'GRUPSTAN'";
                dz = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		join ka_slownik_poz poz on poz.id_ka_slownik = sl.id and sl.kods = 'DZIAŁ' ";
                WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dzien", "", "", widocznosc, "Na dzień", foreColor, backColor1, backColor2, gradientStyle, oper, dd, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // The position list uses the name as both value and label, sorted alphabetically.
                stan = @"select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";
                WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, maskEdit, "stanowisko", "x.stanowisko", "stanowisko", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "plec", "plec", "plec", widocznosc, "Płeć", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nrprac", "nr_prac", "nrprac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // The checkboxes pass visibility 1, empty field and parameter names, and their own
                // operator and value. This one uses '=' with 1, and the analytic checkbox below
                // uses '=' with 0.
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawieszony", "", "", 1, "Czy uwzględniać kartotekę zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
                WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dział- aktualny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa - aktualna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "an", "", "", 1, "Analitycznie", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            }
        }
        
}
