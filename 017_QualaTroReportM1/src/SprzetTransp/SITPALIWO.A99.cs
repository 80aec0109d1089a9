/*
 * Registers the report's filter inputs by passing a shared set of default attributes into
 * successive WARS calls: a combo box fed by an SQL query over groups, a checkbox, and four text
 * boxes for vehicle description, registration number, surname and first name, followed by
 * ComboRokMc. The defaults must be assigned before the calls, because each call reads the field
 * values current at that moment.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITPALIWO : ReportBase
    {
        public void A99()
        {
            /// DLA WSZYSTKICH REPORTÓW
            choiceList = "";
            // The enum is stored as a plain int, as gradientStyle is below, and reaches WARS in
            // that form.
            dropDownStyle = (int)ComboBoxStyle.Simple;
            maskEdit = "";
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
            gradientStyle = (int)LinearGradientMode.Horizontal;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // indywidualne dla poszczególnego raportu

            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,grupa||' '||nazwa as k from zallelor_karty_grupy", dropDownStyle, maskEdit, "g.id", "g.id", "g.id", 1, "Rodzaj obsługi", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Only this checkbox supplies an operator and a value, "=" and "1"; the other calls
            // pass the empty oper and equal defaults.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "new_page", "", "", 1, "Drukować samochody od nowej strony", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

            // Text boxes pass widocznosc, which is 3, while the combo box and checkbox pass a
            // literal 1 in that position.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "s.opis", "s.opis", "", widocznosc, "Opis pojazdu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_rejestracyjny", "nr_rejestracyjny", "", widocznosc, "Nr rejestracyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The field name also fills the third name slot here, which the description and
            // registration-number boxes leave empty.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Runs after every WARS registration, with true as its only argument.
            ComboRokMc(true);


     }
    }
}
