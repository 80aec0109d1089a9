/* 
 * MELDZIEN harmonogram budżetu
 * FORMULARZ WYBORU ZAKRESU
 */

using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetMeldunki1
{
    public partial class MELDZIEN : ReportBase
    {

        /// <summary>
        /// Sets the inherited shared fields first and then calls WARS once per filter, in this
        /// order, passing the current field values as arguments, so each assignment above a call
        /// must stay above it to take effect.
        /// </summary>
        public void A99()
        {
            // These values are the common arguments reused by every WARS call below, so changing
            // one here changes it for all filters at once.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // The four empty strings fill the last four argument slots of most calls; only the
            // date and CheckBox calls replace some of them.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The column string is passed three times in a row; later calls repeat the same
            // pattern with a different column and label.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "m.wersja", "m.wersja", "m.wersja", widocznosc, "Wersja budżetu", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Unlike the TextBox calls, this one passes "~*^" in the oper slot and rokKal, taken
            // from the class, in the equal slot.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "m.data", "m.data", "m.data", widocznosc, "Data meldunku", foreColor
                 , backColor1, backColor2, gradientStyle, "~*^", rokKal, lessThen, greaterThen);

            // The query yields v as the id and k as a label joined from rok, pozycja and nazwa, so
            // rok R, pozycja P, nazwa N gives "R P - N"; sorting also uses wersja, which the label
            // does not show.
            sel_ob = "select id as v, rok||' '||pozycja||' - '||nazwa as k from sl_obiekt order by rok,wersja,pozycja";

            // sel_ob goes in the choiceList slot here, where the other calls pass the empty
            // choiceList.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_ob, dropDownStyle, maskEdit,
                "o.id", "o.id", "o.id", widocznosc, "Obiekt", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "mp.dzial", "mp.dzial", "mp.dzial", widocznosc, "Dział kadrowy", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "mp.sub2", "mp.sub2", "mp.sub2", widocznosc, "Zlecenie", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "mp.sub3", "mp.sub3", "mp.sub3", widocznosc, "Podzlecenie", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "pr.imie", "pr.imie", "pr.imie", widocznosc, "Imię pracownika", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "pr.nazwisko", "pr.nazwisko", "pr.nazwisko", widocznosc, "Nazwisko pracownika", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "mp.rodzaj_umowy", "mp.rodzaj_umowy", "mp.rodzaj_umowy", widocznosc, "Rodzaj umowy", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "mp.stanowisko", "mp.stanowisko", "mp.stanowisko", widocznosc, "Stanowisko", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "mp.kierownik", "mp.kierownik", "mp.kierownik", widocznosc, "Kierownik", foreColor
                 , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The CheckBox calls pass empty strings for the second and third column slots and a
            // literal 1 instead of widocznosc, which is 3, together with "=" and a value string.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "druk_meld", "", "", 1, "Drukować tylko meldunki z wybranymi obiektami?", foreColor, backColor1
                  , backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

            // Same shape as the previous CheckBox, but with "0" rather than "1" as the value after
            // "=".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
               "druk_uwagi", "", "", 1, "Drukować uwagi do meldunków?", foreColor, backColor1
                 , backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

        }

    }
}
