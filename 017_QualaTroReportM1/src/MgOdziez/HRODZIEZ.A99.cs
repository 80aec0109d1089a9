/*
 * Builds the input list for an employee equipment report. A99 first sets shared defaults in fields
 * of the class, then calls WARS once for each input, passing its control kind, choice-list SQL,
 * field expressions, caption, colours and starting comparison values. Control runs straight from
 * top to bottom, so the WARS calls hand the inputs over in the order they appear. Each choice list
 * is an SQL query that returns v as the stored value and k as the displayed text, and some also
 * return o.
 */
using QualaTro.Algor;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.M1.MgOdziez
{
    #region class hrodziez
    public partial class HRODZIEZ : ReportBase
    {
        public void A99()
        {
            // Every WARS call that passes one of these fields reads the value set here, so they
            // must be set before the first call; changing one changes every input that passes it.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;

            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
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
            // domyślne wartości dla zmiennych
            this.stan = "select id::text as v,kod as k,nazwa as o  from ka_stanowiska order by kod";
            this.dat = Now();
            rodz_szkol = "select sl.rodzaj as v, sl.rodzaj as k from ka_wyposazenie_rodzaj sl order by k";
            
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Unlike its neighbours, this date input passes empty strings as its second and third
            // names and passes dat instead of the shared equal field.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_waznosci", "", "", widocznosc, "Stan na dzień (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, dat, lessThen, greaterThen);

            // The choice list is a literal two-row union, T and N. A dropDownStyle of 1 and a
            // visibility of 1 are passed as literals here instead of the shared fields.
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 'T' as v,'Wykaz osób bez wyposażenia' as k union select 'N' as v,'Wykaz osób z wyposażeniem' as k", 1, maskEdit, "typ_raportu", "", "", 1, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            
            WARS("ComboBox", maxLength, numLength, dotLength, rodz_szkol, 1, "C", "wr.rodzaj", "wr.rodzaj", "wr.rodzaj", 1, "Rodzaj wyposażenia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Each filter expression, such as wyd.wyd[4], is passed three times unchanged, as the
            // variable, field and parameter name.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wyd.wyd[4]", "wyd.wyd[4]", "wyd.wyd[4]", widocznosc, "Informacja dodatkowa ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wyd.wyd[1]", "wyd.wyd[1]", "wyd.wyd[1]", widocznosc, "Data wydania (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wyd.wyd[2]", "wyd.wyd[2]", "wyd.wyd[2]", widocznosc, "Data do  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            //ComboBox
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            //ComboBox
            WARS("ComboBox", maxLength, numLength, dotLength, "select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' order by poz.kods", 1, "C", "dzial", "um.um[2]", "dzial", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            //TextBox
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            //TextBox
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ang.ang[4]", "ang.ang[4]", "ang.ang[4]", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // This combo takes its rows from the stan query and has the same caption as the
            // Stanowisko text input passed just before it.
            WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, "C", "ang.ang[3]", "ang.ang[3]", "ang.ang[3]", 1, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            //TextBox
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ang.ang[2]", "ang.ang[2]", "ang.ang[2]", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The status combo passes "P", the value of its Aktywni row, in the equal slot, along
            // with an empty operator.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "per.prac", "per.prac", "per.prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

            // The three checkboxes pass "=" or the shared oper as the operator. Zawiesz passes 1
            // and zwolnienie passes 0 in the equal slot, while suma passes the shared equal field.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawiesz", "", "", 1, "Uwzględnić zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            // Only this checkbox supplies an SQL expression and a dropDownStyle of 3. The
            // expression gives true when u.d_end is set and false when it is null.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "zwolnienie", "case when u.d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            // The summary checkbox passes the shared oper and equal, which are both empty strings,
            // and empty second and third names.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "suma", "", "", 1, "Drukować  podsumowanie zbiorcze ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
    }
    #endregion
}
