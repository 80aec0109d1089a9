/*
 * Sets up a report's filter fields. One method loads shared default settings into inherited
 * fields, then registers two text boxes and one combo box through WARS, passing those fields as
 * arguments, and finally calls ComboRokMc(true).
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA5 : ReportBase
    {
        public void A99()
        {
            // These defaults must be assigned before the WARS calls below, which read them as
            // arguments, so all three controls share the same lengths, colours and comparison
            // settings.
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
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Both text filters receive a maxLength and numLength of 10.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nrnoty", "nota.nr_noty", "nrnoty", widocznosc, "Numer noty", foreColor, backColor1,
                backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nr_fak", "kont.nr_dowodu", "nr_fak", widocznosc, "Numer faktury", foreColor, backColor1,
                backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The combo box takes its choices from this query, which returns two fixed rows, each
            // a value v with a description k.
            sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";

            // Passes the query where the text boxes pass the empty choiceList, and leaves the
            // field and parameter names empty.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_koperty, dropDownStyle, maskEdit,
            "koperty", "", "", widocznosc, "Format koperty z okienkiem", foreColor, backColor1,
            backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);

        }
    }
}
