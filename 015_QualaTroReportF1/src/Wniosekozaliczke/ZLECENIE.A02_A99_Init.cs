/*
 * Builds a report form's parameter fields: A99 fills inherited shared fields, passes them with
 * per-call overrides to WARS for four fields, then adds two SelTextBox fields; A02 increments lp.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Wniosekozaliczke
{
    public partial class ZLECENIE:ReportBase
    {
        public void A02()	//----------------------------------------------------------------- A02
        {
            // Each call adds one; lp is never reset here.
            lp += 1;
        }

        public void A99()
        {
            // Every WARS call below reads these values, so they must be assigned first.
            choiceList=""; dropDownStyle=0; maskEdit="";
            widocznosc=3; varName="sli"; fieldName="indek"; parName="kkk";
            maxLength=14; numLength=10; dotLength=2; foreColor="0;0;0";
            backColor1 = "230;232;222"; backColor2 = "237;235;224";
            gradientStyle = 0; oper=""; equal=""; lessThen=""; greaterThen="";

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                 "numer", "", "", widocznosc, "Numer zlecenia",
                 foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                 "kwota", "", "", widocznosc, "Kwota",
                 foreColor, backColor1, backColor2, gradientStyle, "=", equal, lessThen, greaterThen);
            // Overrides choiceList with a two-row SQL union (K, B), widocznosc with 1, and equal
            // with "przelewem z banku".
            WARS("ComboBox", maxLength, numLength, dotLength,
                 "select 'K' as v, 'gotówką z kasy w/m' as k union " +
                 "select 'B' as v, 'przelewem z banku' as k",
                 dropDownStyle, maskEdit,
                 "sposob", "", "", 1, "Sposób wypłaty",
                 foreColor, backColor1, backColor2, gradientStyle, "=", "przelewem z banku", lessThen, greaterThen);
            // Passes 0 for both length arguments and is the only call giving the names pa.pride
            // and pride.
            WARS("TextBox", maxLength, 0, 0, choiceList, dropDownStyle, maskEdit,
                 "pride", "pa.pride", "pride", widocznosc, "Numer pracownika",
                 foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The two calls differ only in name, prompt, one numeric argument and the final text.
            SelTextBox("podstawa", "Tu wpisz podstawę",false,200, 3, 300, 40, 510, 50, 0, "przedłożonych faktur");
            SelTextBox("tytulem", "Tu wpisz tytułem",false,200, 3, 300, 100, 510, 50, 0, "zaliczki");
        }

        public override void Init() {}
    }
}
