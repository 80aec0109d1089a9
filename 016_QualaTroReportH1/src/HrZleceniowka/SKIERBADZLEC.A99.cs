/*
 * Builds the input form for this report. A99 first fills the inherited settings with defaults,
 * then passes them by position into one WARS call per control, and finally adds two SelTextBox
 * fields. Each WARS call reads the current values of those settings, so the assignments must come
 * before the calls. A control that needs a different value puts a literal in that slot instead.
 */
#line 2 "..\..\Source\Dictionaries\HR\Reports_HR\HrZleceniowka\SKIERBADZLEC.cs"
using System.Linq;

namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class SKIERBADZLEC : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            x = 1;
            #region choiceList: nazwa;
            choiceList = "";
            #endregion
            #region dropDownStyle: 0 bez listy, 1-Dropgown, 2- DropdownLIST;
            dropDownStyle = 0;
            #endregion
            #region maskEdit: przypisanie maski;
            maskEdit = "";
            #endregion
            #region widocznosc: 0-niewidoczny, 1 tylko do prezentacji, 2-tylko do edycji ,3 widoczny  i do prezentacji  i do edycji  
            // Value 3 applies only to calls that pass widocznosc; calls that pass a literal 1 are
            // presentation only, per the scale above.
            widocznosc = 3;
            #endregion
            #region varName: // nazwa zmiennej w vchar i vnum;
            varName = "sli";
            #endregion
            #region fieldName: nazwa pola w tabelach;
            fieldName = "indek";
            #endregion
            #region parName: nazwa parametru przekazujacego wartosc do raptu;
            parName = "kkk";
            #endregion
            #region maxLength: max sizetext;
            maxLength = 200;
            #endregion
            #region numLength: max dlugosc liczby;
            numLength = 10;
            #endregion
            #region dotLength: max dlugosc czesci dziesietnej;
            dotLength = 0;
            #endregion
            #region foreColor: kolor czcionki;
            foreColor = "0;0;0";
            #endregion
            #region backColor1: kolor pola 1;
            backColor1 = "230;232;222";
            #endregion
            #region backColor2: kolor pola 2;
            backColor2 = "237;235;224";
            #endregion
            #region gradientStile: styl gradientu 0-przez kolorem 1 od lewej do prawej 2 - od srodka na zewnatrz;
            gradientStyle = 0;
            #endregion
            #region oper : warunek;
            oper = "";
            #endregion
            #region equal : default wartosc warunku rownosc;
            equal = "";
            #endregion
            #region lessThen : wartosc mniejwiecej warunku
            lessThen = "";
            #endregion
            #region greaterThen : wartosc wiecej warunku
            greaterThen = "";
            #endregion
            #region dat : data;
            dat = Now();
            #endregion
            #region dd : raport data domyslna;
            // Keeps the default date as text with a four-digit year, then two-digit month and day,
            // joined by hyphens; the date calendar below uses it as its default value.
            dd = Format(dat, "yyyy-MM-dd");
            #endregion
            #region st : list_query;
            // The query returns id as v and nazwa as k, the same value/label column pair that the
            // inline choice lists below use.
            st = " select id as v, nazwa as k from ka_stanowiska order by nazwa ";
            #endregion
            #region daneselect
            // Because the field and parameter names are empty and visibility is a literal 1, this
            // number is shown on the form without being bound to a table column.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "", "",1, "Numer skierowania", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_zlec", "nr_zlec", "nr_zlec", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The field name carries a table prefix, while the parameter name stays unqualified.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko",widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // This call passes a literal 3 in the dropDownStyle slot and uses the "=" operator
            // with dd as its default.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "",widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=",dd, lessThen, greaterThen);

            // The "=" operator with default 1 starts the stamp option switched on; the attachment
            // option below uses 0 and starts off.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

            // The inline union query supplies two choices: code N with label Nazwisko and code E
            // with label Numer ewidencyjny. The literal 1 selects the plain dropdown style from
            // the scale above.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zalacznik", "", "", 1, "Drukować załącznik", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zwolnieni", "", "", 1, "Drukować zleceniobiorców zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "", 0, lessThen, greaterThen);

            // The default "Aktywni" is the label text of the P choice, not its code, and it is
            // paired with the "~" operator.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k", dropDownStyle, maskEdit, "aktyw", "", "",1, "Status  ", foreColor, backColor1, backColor2, gradientStyle, "~","Aktywni", lessThen, greaterThen);

            // The two calls are the same except for their names, labels and the seventh argument,
            // which is 40 here and 100 below.
            SelTextBox("opis_stan", "Opis stanowiska pracy", false, 200, 3, 300, 40,510, 50, 0, " ");

            SelTextBox("inne", "Inne", false, 200, 3, 300, 100,510, 50, 0, " ");
            #endregion
        }
    }
}
