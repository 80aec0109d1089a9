/*
 * Supplies two report steps: one chooses a closing row by report type and passes it to DruP, the
 * other sets shared dialog field values, passes them to WARS with a checkbox definition, then
 * calls ComboRokMc and ComboRokMc2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS1 : ReportBase
    {
        ///<summary>    
        ///Przygotowanie i wykonanie     
        ///</summary>
        public void A02()
        {
            // Only "A" and "B" are handled, so any other typ makes no DruP call; type B passes an
            // empty string where type A passes an extra value.
            if (typ == "A")
            {
                DruP("p02", "RAZEM", t2[5], "", t2[7], t2[8]);
            }
            if (typ=="B")
            {
                DruP("p02", "OGÓŁEM", "", "", t2[7], t2[8]);
            }
        }

        ///<summary>    
        ///Definicje pól dialogowych    
        ///</summary>
        public void A99()
        {
            // These fields are set first because the WARS call below receives them as arguments.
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

            //CheckBox
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wart2hide", "", "", 1, "Kolumna wartości z rabatem", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
