/*
 * Sets a group of display and input settings in fields of the report class, then calls WARS with
 * "CheckBox", most of those fields and some literal values. The prompt asks whether to write to
 * the invoice and contractor database (T/N). Finally it calls ComboRokMc(true).
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratySql
{
    public partial class KRATYSQLFS : ReportBase
    {
        public void A99()
        {
            // These fields are shared state of the class, so each assignment overwrites any
            // earlier value and must come before the WARS call that receives them.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
            maxLength = 30;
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

            // The arguments come from the fields just set, except the null, the literal strings
            // and "0".
            WARS
            (
            "CheckBox",
             maxLength,
             numLength,
             dotLength,
             choiceList,
             dropDownStyle,
            null,
            "zapis",
            "",
            "",
            widocznosc,
            "Zrobić zapis do bazy faktur i kontrahentów (T/N)?",
            foreColor,
            backColor1,
            backColor2,
            gradientStyle,
            oper,
            "0",
            lessThen,
            greaterThen
            );

            // Runs last, after WARS has received the CheckBox settings.
            ComboRokMc(true);
        }
    }
}
