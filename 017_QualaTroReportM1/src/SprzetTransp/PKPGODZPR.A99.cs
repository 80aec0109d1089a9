/*
 * Sets inherited style and filter fields, then calls WARS once per input, passing those fields
 * with literal names, captions and, for the combo box, a query. The inputs are a combo box, two
 * text boxes and three check boxes, and ComboRokMc(true) runs after all of them.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class PKPGODZPR : ReportBase
    {
        public void A99()
        {
            // The WARS calls below read these inherited fields as arguments, so the fields must be
            // set first.
            choiceList = "";
            dropDownStyle = 0;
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
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Options come from the query: id is the value and rejestr joined to nazwa with a
            // space is the text. This call passes 1 instead of widocznosc and an empty operator.
            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,rejestr||' '||nazwa as k from zallelor_dzienne_grupy", dropDownStyle, maskEdit, "grupa", "g.id", "g.id", 1, "Rodzaj obsługi", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Check boxes pass empty field names, with "=" and 0 as the operator and equal
            // arguments.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", widocznosc, "Drukować analitycznie ?",  foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zapis", "", "", widocznosc, "Zapis do pliku ?",  foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            // This call passes 1 instead of widocznosc, and "0" as a string rather than the
            // integer 0.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "strona_new", "", "", 1, "Drukować pracowników na oddzielnej stronie ?",  foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            ComboRokMc(true);
        }
    }
}
