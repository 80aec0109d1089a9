/*
 * Fills the report's shared field values and passes them to WARS four times, once for each of
 * three check boxes and one currency field, then calls ComboRokMc and ComboRokMc2 with true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsAnalizaPk
{
    public partial class ANALIZAPKKAL : ReportBase
    {
        

        public void A99()
        {
            choiceList="";
        dropDownStyle=0;
        maskEdit="";
        widocznosc=3;
        varName="sli";
        fieldName="indek";
        parName="kkk";
        maxLength=14;
        numLength=10;
        dotLength=0;
        foreColor="0;0;0";
        backColor1 = "230;232;222";
        backColor2 = "237;235;224";
        gradientStyle = 0;
        oper = "";
        equal = "";
        lessThen = "";
        greaterThen = "";
        // Only this first check box passes "=" and "1" in the oper and equal positions; the other
        // three calls pass the empty oper and equal set above.
        WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"analit","","",1,"Analitycznie",foreColor,backColor1,backColor2,gradientStyle,"=","1",lessThen,greaterThen);
        WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"blad1","","",1,"Tylko błędy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"blad2","","",1,"Drukować dokumenty do kontroli",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        // The check boxes pass 1 literally in this position, but this call passes widocznosc,
        // which is 3 here.
        WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "opcja", "", "", widocznosc, "Opcja", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
       
            ComboRokMc(true);
        ComboRokMc2(true);
        }
    }
}
