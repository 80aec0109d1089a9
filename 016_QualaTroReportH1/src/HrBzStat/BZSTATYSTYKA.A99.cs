/*
 * Sets up the filter fields of a statistics report. It fills shared appearance and parameter
 * fields, builds four SQL lookup queries and sets and opens each one, then passes nine filter
 * fields to WARS. Every WARS call reads those shared fields, so they must be assigned before the
 * first call. Combo boxes get a query text in place of choiceList, while text and check boxes get
 * the empty choiceList. ComboRokMc(true) runs last, after every WARS call.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzStat
{
    public partial class BZSTATYSTYKA : ReportBase
    {
        public void A99()
        {
            // The empty choice list, mask and operator strings are the defaults handed to each
            // control that uses none of them.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // The value 3 goes to the seven text and combo fields, while the two check boxes pass
            // the literal 1 instead.
            widocznosc = 3;

            //deklaracja parametrów jako nazwa zmiennej w zapytaniu, nazwa pola w bazie, nazwa parametru
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;

            // Colours are strings of three semicolon-separated numbers, e.g. "230;232;222".
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Each of the four lookup queries returns a value column aliased v and a label column
            // aliased k. The three dictionary queries build the label from the code, a space and
            // the description.
            sel_kategoria = @"select wartosc as v, opis as k from iksys.sl_literalny
            				where kods='KATEGORIA' order by k
            				";

            // Each query text is set and then opened, in that order, before the WARS call that
            // takes that query text.
            SqlSetCommand(sel_kategoria);
            SqlOpenQuery();

            sel_gr_stan = @"select poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl
            				JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN' order by poz.kods
            				";
            SqlSetCommand(sel_gr_stan);
            SqlOpenQuery();

            // coalesce turns a null description into a single space before it is concatenated onto
            // the code.
            sel_dzial = @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k
            			 from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' order by poz.kods
            				";
            SqlSetCommand(sel_dzial);
            SqlOpenQuery();

            sel_nazwa_stan = @"select kod as v,kod||' '||nazwa as k from ka_stanowiska order by k";
            SqlSetCommand(sel_nazwa_stan);
            SqlOpenQuery();

            // Each call passes the control type, a choice list or query text, three name strings,
            // a visibility value and a caption text.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nazwisko", "nazwisko", "nazwisko", widocznosc,  "Nazwisko", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "imie", "imie", "imie", widocznosc , "Imię", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_kategoria, dropDownStyle, maskEdit,
                "kategoria", "kategoria", "kategoria", widocznosc , "Kategoria", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_gr_stan, dropDownStyle, maskEdit,
                "gr_stan", "gr_stan", "gr_stan", widocznosc ,  "Grupa stanowiskowa", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, maskEdit,
                "dzial", "dzial", "dzial", widocznosc ,  "Dział", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_nazwa_stan, dropDownStyle, maskEdit,
                "nazwa_stanowiska", "nazwa_stanowiska", "nazwa stanowiska", widocznosc ,  "Kod i nazwa stanowiska", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nr_prac", "nr_prac", "nr_prac", widocznosc ,  "Nr pracownika", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            // Unlike the other seven fields, the check boxes pass empty strings for the second and
            // third names.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "analit", "", "", 1,  "Analitycznie ", foreColor, backColor1, backColor2, gradientStyle,  oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "bledy", "", "", 1,  "Błędy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            ComboRokMc(true);
        }
    }
}
