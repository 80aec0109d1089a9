/*
 * Sets up ANALIZAPK through A99, which fills shared fields with default lengths, colors and empty
 * comparison strings, passes them to WARS for three CheckBox entries and one Currency entry, then
 * calls ComboRokMc and ComboRokMc2 with true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsAnalizaPk
{
    public partial class ANALIZAPK : ReportBase
    {
        public void A99()
        {
            // These assignments must come before the WARS calls, which read most of them as
            // arguments; moving them later would pass whatever values the fields held before.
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

            // Unlike the next two CheckBox calls, this one passes the literals "=" and "1" where
            // they pass the empty oper and equal.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", 1, "Analitycznie", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "blad1", "", "", 1, "Tylko błędy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "blad2", "", "", 1, "Drukować dokumenty do kontroli", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Passes widocznosc, which is 3, where the CheckBox calls pass the literal 1.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
  "opcja", "", "", widocznosc, "Opcja", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
