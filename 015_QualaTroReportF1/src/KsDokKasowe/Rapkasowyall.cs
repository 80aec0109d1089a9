/*
 * Builds a report's filter inputs. A99 sets one group of sizing, colour and comparison fields,
 * then passes them to four WARS calls, one per input: a combo, two text boxes and a calendar. Each
 * call gives a control type, a column name three times and a caption. The method ends with
 * ComboRokMc(true). The fields must be set before the calls, since each call takes them as
 * arguments.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class Rapkasowyall : ReportBase
    {

        public void A99()
        {
            // Every WARS call below passes these same values, so a change here applies to all four
            // inputs.
            choiceList  = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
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

            // The combo's rows come from sl_kasa sorted by kods. The column v holds kods, and k
            // shows kods and opis joined by a space, so code K1 with description Cash appears as
            // "K1 Cash".
            WARS("ComboBox",  maxLength, numLength, dotLength,
                   "SELECT kods as v ,kods ||' '||opis as k "+
                   " FROM sl_kasa ORDER BY kods", dropDownStyle, 
                 "C", "kods", "kods", "kods" ,widocznosc, "Kasa", foreColor, 
                 backColor1, backColor2, gradientStyle, oper, equal, 
                 lessThen, greaterThen);
 
 
           // Text and calendar inputs pass the empty choiceList in the query slot, and null where
           // the combo passes "C".
           WARS("TextBox",  maxLength, numLength, dotLength,
                 choiceList, dropDownStyle, null, "nr_rap", "nr_rap", "nr_rap" 
                 ,widocznosc, "Numer raportu", foreColor, backColor1, backColor2, 
                 gradientStyle, oper, equal, lessThen,
                 greaterThen);

             WARS("TextBox",  maxLength, numLength, dotLength,
                choiceList, dropDownStyle, null, "sd", "sd", "sd",widocznosc, 
                "Symbol dowodu", foreColor, backColor1, backColor2, gradientStyle, 
                oper, equal, lessThen, greaterThen);

             WARS("MonthCalendar",   maxLength, numLength, dotLength,
            choiceList, dropDownStyle, null, "d_dowodu", "d_dowodu", "d_dowodu", widocznosc, 
            "Data dowodu", foreColor, backColor1, 
            backColor2, gradientStyle, oper, 
            equal, lessThen, greaterThen);

            ComboRokMc(true);
   
         }
    }
}
