/*
 * Sets up a report's input controls: A99 fills shared setting fields, then registers eight
 * controls through WARS, each with its own label, names and comparison settings, and ends with
 * ComboRokMc(true). The controls are combo boxes whose choices come from SQL queries, text boxes,
 * a date calendar and two check boxes.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp02
{
    public partial class WPSTANY : ReportBase
    {
        public void A99()
        {
            // These assignments must come before the WARS calls, because every call reads its
            // lengths and colours from these fields.
            choiceList = ""; dropDownStyle = 0; maskEdit = "";
            widocznosc = 3; varName = "kon"; fieldName = "mag.magazyn";
            parName = "kkk"; maxLength = 100; numLength = 10; dotLength = 0;
            foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0;
            // Each choice query returns a value column v and a column k; this query and the one
            // for places also return a third column, o.
            oper = ""; equal = ""; lessThen = ""; greaterThen = ""; WARS("ComboBox", maxLength, numLength, dotLength, "select symbol as v, symbol as k, symbol||' - '||nazwa as o from wp_rejestry  order by k", dropDownStyle, "C", "rej", "rej.symbol", "rej", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nri", "ewi.nr_inw", "nr_inw", widocznosc, "Nr inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ewi.nazwa", "ewi.nazwa", "ewi.nazwa", widocznosc, "Nazwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select  osoba as v, osoba||' - '||opis as k from wp_osoby order by osoba", dropDownStyle, "C", "osob", "os.osoba", "osoba", widocznosc, "Osoba odpowiedzialna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // coalesce turns a null opis into an empty string before it is concatenated.
            WARS("ComboBox", maxLength, numLength, dotLength, "select miejsce as v, miejsce as k, miejsce||' - '||coalesce(opis,'') as o from wp_miejsca  order by k", dropDownStyle, "C", "miej", "mie.miejsce", "miejsce", widocznosc, "Miejsce użytkowania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data wprowadzenia  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Both check boxes pass visibility 1 instead of widocznosc (3), and set the comparison
            // to "=" with "0".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_rej", "", "", 1, "Drukować tylko podsumowanie rejestrów ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "netto", "", "", 1, "Drukować wartości netto ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            ComboRokMc(true);
        }
    }
}
