/*
 * Describes a set of input fields for a budget report, one WARS call per field. A99 first loads
 * shared settings into instance members and then passes them as arguments to each call. Each call
 * adds only its own control kind, three name strings, a number and a caption. The settings must be
 * assigned first because every later call reads them. The method ends with two ComboRokMc calls
 * after the field list.
 */
using QualaTro.Algor;
using QualaTro.Report.B1.Budzet1;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZETW1 : ReportBase
    {
        /// <summary>
        /// Each WARS call takes the same maxLength, numLength, dotLength, choice list, drop-down
        /// style, mask and colours, so changing one of these assignments changes it for every field
        /// below.
        /// </summary>
        public void A99()
        {
                        // An empty choice list and mask, with style 0, are shared by every field,
                        // the date field included.
                        choiceList = "";
                        dropDownStyle = 0; maskEdit = ""; widocznosc = 3;
                        varName = "sli";
                        fieldName = "indek";
                        parName = "kkk";
                        maxLength = 100;
                        numLength = 10;
                        dotLength = 0;
                        // The colours are strings of three semicolon-separated numbers.
                        // backColor1, backColor2 and gradientStyle go to every call in the same
                        // argument positions.
                        foreColor = "0;0;0";
                        backColor1 = "230;232;222";
                        backColor2 = "237;235;224";
                        gradientStyle = 0;
                        // oper, equal, lessThen and greaterThen are all empty here. Every call
                        // passes equal, lessThen and greaterThen, but only the date field passes
                        // oper. The text fields pass a literal "" in that slot.
                        oper = "";
                        equal = "";
                        lessThen = "";
                        greaterThen = "";

            // The three names differ only by an "o." prefix on the second one, as in most fields
            // below. The number 1 is passed in the slot where the date field uses widocznosc,
            // which is 3.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "wersja", "o.wersja", "wersja", 1, "Wersja budżetu",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "sub1", "o.sub1", "sub1", 1, "1. Działalność",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "sub2", "o.sub2", "sub2", 1, "2. Paragraf",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "sub3", "o.sub3", "sub3", 1, "3. Inspektorat",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "sub4", "o.sub4", "sub4", 1, "4. Obiekt",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "sub5", "o.sub5", "sub5", 1, "5. Temat",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            // Unlike the fields above, p123 and kods pass the same plain name three times, with no
            // "o." prefix on the second.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "p123", "p123", "p123", 1, "Preliminarz 1,2,3 ",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "kods", "kods", "kods", 1, "Bank np B1",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "sd", "o.sd", "sd", 1, "Symbol dowodu ",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "konto", "o.konto", "konto", 1, "Konto księgowe ",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nr_dowodu", "o.nr_dowodu", "nr_dowodu", 1, "Nr dowodu ",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "opis", "o.opis", "opis", 1, "Opis ",
            foreColor, backColor1, backColor2, gradientStyle,"", equal, lessThen, greaterThen);

            // The date field is the only MonthCalendar. It is also the only call that passes the
            // widocznosc member (3) and oper instead of the constants used by the text fields.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "d_dowodu", "d_dowodu", "d_dowodu", widocznosc, "Data dowodu ",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                        // Both combo calls run only after the whole field list has been passed to
                        // WARS, each with true.
                        ComboRokMc(true); ComboRokMc2(true);
        }

    }
}
