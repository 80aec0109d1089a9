/*
 * Sets a group of shared fields to default values, then calls WARS once per input field, in a
 * fixed order, with a control type, names, a label and the shared styling values. The first four
 * calls name source columns such as per.nr_prac and um.d_end, while the later calls pass empty
 * column names and their own defaults. One extra text field is added only when Contains matches
 * the firm id against "MNT,FAC". ComboRokMc(true) runs last.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracyP
{
    public partial class SWIADPRACYPF : ReportBase
    {

        /// <summary>
        /// Every WARS call below reads the same shared fields, and none of them is reassigned
        /// inside this method, so changing one default here changes it for each field that passes
        /// that variable.
        /// </summary>
        public void A99()
        {
            choiceList = ""; //wartość domyślna
            dropDownStyle = 0; //rozwijana lista (combo)
            maskEdit = ""; //maska edycji tekstu
            widocznosc = 3; //tryb normalny
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 150;
            numLength = 10;
            dotLength = 0;
            //kolory
            foreColor = "0;0;0";
            //jak kolor1 i 2 są ustawione to będzie gradient
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0; //0 - poziomo, 1 - pionowo, 3 w kierunku lewy góra prawy dół,
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            //Dane które są stałe i nie edytowlne bez zgody administratora
            idf = IdFirm();
            dat = Now();
            // dd holds today's date as text and becomes the default value of the datap field,
            // paired with the "=" operator.
            dd = Format(dat, "yyyy-MM-dd");
            // oper is already "", so passing oper here and "" in the next calls gives the same
            // value.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                , "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                , "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                , "imie", "per.imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                , "d_end", "um.d_end", "d_end", widocznosc, "Data zwolnienia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            //Poniższe cechy nie mają zmiennych i nie przechodzą przez algor i javascript. Podane wartości domyślne
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit
                , "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // pieczec passes visibility 1 instead of widocznosc (3), with "=" and a default of 1,
            // while zalacznik below uses a default of 0.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
             , "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                , "warszczeg", "", "", widocznosc, "Warunki szczególne ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // For the ComboBox, choiceList is a SQL union returning two rows, each with a value
            // column v and a text column k.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'K' as v,'Korekta' as k union " +
                " select 'D' as v,'Duplikat' as k", dropDownStyle, maskEdit
             , "rodzaj_w", "", "", widocznosc, "Rodzaj wydruku świadectwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
             , "zalacznik", "", "", widocznosc, "Czy okresy nieskładkowe drukować osobno?", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            // pkt4dni is cleared first so that it holds an empty string whenever the firm check
            // below adds no field.
            pkt4dni = "";
            if (Contains("MNT,FAC", idf))
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                    , "pkt4dni", "", "", widocznosc, "Punkt 4 - dni niezdolności do pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            }

                // Per its own comment, this call must come after all the WARS calls.
                ComboRokMc(true); //Musi być na końcy

        }//A99
    }
}
