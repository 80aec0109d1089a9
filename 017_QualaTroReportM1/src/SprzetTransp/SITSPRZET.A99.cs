/*
 * Fills the report's shared parameter fields with defaults, then calls WARS five times, for a
 * combo box, two text boxes and two check boxes, each with its own caption, and ends with
 * ComboRokMc(true).
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITSPRZET : QualaTro.Algor.ReportBase
    {
        new public void A99()
        {
            // These fields are set before any WARS call because each call passes them as
            // arguments, unless it gives a literal in their place.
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

            // The query returns id as v and group plus name, joined with a space, as k; this call
            // passes 1 where the text boxes pass widocznosc (3).
            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,grupa||' '||nazwa as k from zallelor_karty_grupy", dropDownStyle, maskEdit, "g.id", "g.id", "g.id", 1, "Rodzaj obsługi", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "s.opis", "s.opis", "", widocznosc, "Opis pojazdu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_rejestracyjny", "nr_rejestracyjny", "", widocznosc, "Nr rejestracyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Both check boxes pass the literal "=" and "0" where the text boxes pass the empty
            // oper and equal fields.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sum_kontr", "", "", 1, "Sumować kontrahentów  ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "strona_new", "", "", 1, "Drukować konrtahentów na oddzielnej stronie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            ComboRokMc(true);
        }
    }



}
