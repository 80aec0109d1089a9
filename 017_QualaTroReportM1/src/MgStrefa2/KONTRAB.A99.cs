/*
 * Builds the filter field list for the KONTRAB report. A99 first assigns a set of shared default
 * fields. It then passes them to six WARS calls, each with a control kind, column expressions and
 * a Polish label, and finishes with ComboRokMc(true). The defaults must be assigned before the
 * calls, because each call reads their values at the moment it is made. Some calls override
 * individual defaults inline.
 */
using System.Linq;

namespace QualaTro.Report.M1.MgStrefa2
{
    public partial class KONTRAB : Algor.ReportBase
    {
        public void A99()
        {
            
            // Shared defaults read by the WARS calls below. The object itself is also passed as
            // this, so fields such as varName, fieldName and parName are reachable by the callee
            // even though they are not passed as arguments.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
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


            // Only this call passes empty second and third column names. Its Currency control
            // reuses maxLength 14, numLength 10 and dotLength 0.
            WARS(this,
                    "Currency",
                    maxLength, numLength, dotLength,
                    choiceList, dropDownStyle, maskEdit,
                    "numer", "", "",
                    widocznosc,
                    "Numer seryjny",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "",
                    equal, lessThen, greaterThen);
			WARS(this,
                    "TextBox",
                    maxLength, numLength, dotLength,
                    choiceList, dropDownStyle, maskEdit,
                    "indek", "", "",
                    widocznosc,
                    "Indeks asortymentu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "",
                    equal, lessThen, greaterThen);
			WARS(this,
                    "TextBox",
                    maxLength, numLength, dotLength,
                    choiceList, dropDownStyle, maskEdit,
                    "typdo", "typdo", "typdo",
                    widocznosc,
                    "Rodzaj dokumentu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "",
                    equal, lessThen, greaterThen);
			WARS(this,
                    "TextBox",
                    maxLength, numLength, dotLength,
                    choiceList, dropDownStyle, maskEdit,
                    "velsavik.numer", "velsavik.numer", "velsavik.numer",
                    widocznosc,
                    "Numer dokumentu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "",
                    equal, lessThen, greaterThen);

			// The SQL query takes the place of the empty choiceList. Column v is the magazyn code
			// and k is the code plus name. Because of coalesce, a null nazwa gives the code and a
			// trailing space rather than null. Visibility is 1 instead of 3, and the mask is "C".
			WARS(this,
                    "ComboBox",
                    maxLength, numLength, dotLength,
                    "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C",
                    "mg.magazyn", "mg.magazyn", "mg.magazyn",
                    1,
                    "Magazyn",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "",
                    equal, lessThen, greaterThen);

			// Passes null instead of maskEdit, and passes oper where the other calls pass an empty
			// literal.
			WARS(this,
                    "MonthCalendar",
                    maxLength, numLength, dotLength,
                    choiceList, dropDownStyle, null,
                    "velsavik.data", "velsavik.data", "velsavik.data",
                    widocznosc,
                    "Data dowodu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    oper,
                    equal, lessThen, greaterThen);

            // Called only after all six fields have been passed to WARS.
            ComboRokMc(true);
        }
    }
}
