/*
 * Defines one method of a partial report class that sets a group of shared default fields and then
 * makes a series of WARS calls, one per input control, each passing a control type, names, a label
 * and the current defaults. Changes made on the first line carry into every later call that passes
 * those fields rather than its own literal values. ComboRokMc(true) runs only after all WARS
 * calls.
 */
using QualaTro.Algor;
using System.Windows.Forms;


namespace QualaTro.Report.F1.KsDzienniki
{
    /******************************************************************************
     * Raport DZIENDOWOD
     ****************************************************************************/

    public partial class DZIENDOWOD : ReportBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all of its effect comes through the fields it
        /// assigns and the calls it makes.
        /// </summary>
        public void A99()
        {
            // These assignments must come before the WARS calls, because most calls read these
            // fields as arguments. An empty oper and empty equal here mean a control gets no fixed
            // comparison unless its call passes literals instead.
            choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc = 3; varName = "kon"; fieldName = "aa.konto"; parName = "kkk"; maxLength = 100; numLength = 10; dotLength = 0; foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0; oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // The SQL query returns two rows, v = 1 and v = 2, each with a label in k; "order by
            // v" lists choice 1 first.
            s_wersja = @"
            select 1 as v,  'Wersja dziennika bez LP dziennika' as k
            union
            select 2 as v,  'Wersja dziennika z   LP dziennika' as k
            order by v
            ";
            // Unlike the other calls, this one passes the query as the choice list, a literal 1 in
            // the slots that take dropDownStyle and widocznosc, and null for two of its names.
            WARS(
                this, "ComboBox", maxLength,    numLength,   dotLength,    s_wersja,        1, maskEdit, "c_wersja", null, null, 1, "Rodzaj dziennika",                              foreColor,   backColor1,   backColor2,   gradientStyle,   oper,     equal,    lessThen, greaterThen);
            // Passes the same string for the last two names; the middle name adds an "s." prefix.
            WARS(
                this, "TextBox", maxLength,    numLength,   dotLength, choiceList, dropDownStyle,          null,       "sd",  "s.sd",      "sd", widocznosc, "Symbol dowodu",          foreColor,   backColor1,   backColor2,   gradientStyle,   oper,     equal,    lessThen, greaterThen);
            // Passes empty strings for the two names that the text box calls fill in; the later
            // currency call does the same.
            WARS(
                this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle,null,  "ndowo",      "",          "", widocznosc, "Numer dowodu",             foreColor,   backColor1,   backColor2,   gradientStyle,   oper,     equal,    lessThen, greaterThen);
            WARS(
                this, "TextBox", maxLength,    numLength,   dotLength, choiceList, dropDownStyle,          null,       "kb",  "kb",        "kb", widocznosc, "Symbol raportu",         foreColor,   backColor1,   backColor2,   gradientStyle,   oper,     equal,    lessThen, greaterThen);
            WARS(
                this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle,null, "nr_rap",         "",          "", widocznosc, "Numer raportu",            foreColor,   backColor1,   backColor2,   gradientStyle,   oper,     equal,    lessThen, greaterThen);
            // Passes the same name for all three name arguments, and maskEdit in the slot where
            // the text and currency calls pass null.
            WARS(
                this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "s.d_dowodu", "s.d_dowodu", "s.d_dowodu", widocznosc, "Data dowodu  (RRRR-MM-DD)", foreColor,   backColor1,   backColor2,   gradientStyle,   oper,     equal,    lessThen, greaterThen);
            // This call and the next pass the literal pair "=" and "1" in place of oper and equal.
            WARS(
                this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_dekret", "", "", widocznosc, "Drukować dekrety dokumentów", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(
                this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_dowod", "", "", widocznosc, "Drukować dowody", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS(
                this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_rejestr", "", "", widocznosc, "Drukować sumy rejestrów", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(
                this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_sumy", "", "", widocznosc, "Drukować sumy zbiorcze", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(
                this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_sumy_konto", "", "", widocznosc, "Drukować podsumowanie kont", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Passes "=" with the integer 0 here, where the earlier checkboxes passed the string
            // "1".
            WARS(
                this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_poza_bil", "", "", widocznosc, "Drukować konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            // Runs only after all the parameter registrations above.
            ComboRokMc(true);
        }
    }
    // ###endrep
}
