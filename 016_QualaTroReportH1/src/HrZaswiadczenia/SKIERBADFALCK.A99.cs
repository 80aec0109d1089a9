/*
 * A99 sets up the report's input controls for referrals for examinations. It first assigns shared
 * fields that act as defaults, then builds SQL strings for the choice lists. It then calls WARS
 * once per input with a control kind, a choice query, names and a label, and finally calls
 * SelTextBox twice for free-text fields.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBADFALCK : ReportBase
    {

        public void A99()
        {
            // These fields are passed as arguments by the WARS calls below, so they must be
            // assigned first; changing one changes every call that passes it.
            x = 1;
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 200;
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
            dat = Now();

           // dd holds today's date as yyyy-MM-dd, for example 2024-03-05, and is the preset value
           // of the Data pisma calendar.
           dd = Format(dat, "yyyy-MM-dd");

          
            // Rows come back as v = id and k = name, sorted by name; the Stanowisko combo uses
            // this query.
            st = " select id as v, nazwa as k from ka_stanowiska "+
                 "order by nazwa ";


            // Both v and k come from opis, so the chosen value is the displayed text itself; only
            // entries of the dictionary with kods NAZWABADAN are listed.
            rodz_badania = "select poz.opis as v, poz.opis as k from ka_slownik sl "+
                            "JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id "+
                            "AND sl.kods = 'NAZWABADAN'";

           // Unlike the inputs below, this call passes visibility 1 instead of widocznosc and an
           // empty operator.
           WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "", "", 1, "Numer skierowania", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, rodz_badania, dropDownStyle, maskEdit, "rodzaj", "rodzaj", "rodzaj", 1, "Rodzaj badania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, st, dropDownStyle, maskEdit, "st.id", "st.id", "st.id", 1, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This is the only TextBox call that passes 1 instead of dropDownStyle.
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy - aktualne", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "datap",
                 "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);

           

      




            // The union yields exactly two fixed rows, N for Nazwisko and E for Numer ewidencyjny,
            // with no database table involved.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k " +
                                                        "union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "",equal, lessThen, greaterThen);

            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zalacznik", "", "", 1, "Drukować załącznik", foreColor, backColor1, backColor2, gradientStyle, "=",0, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zwolnieni", "", "", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "",0, lessThen, greaterThen);
            // This combo uses the "~" operator with Aktywni as its preset value.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k", dropDownStyle, maskEdit, "aktyw", "", "", 1, "Status  ", foreColor, backColor1, backColor2, gradientStyle, "~", "Aktywni", lessThen, greaterThen);


            // Both free-text fields pass false and 200, but differ in the numeric arguments that
            // follow.
            SelTextBox("opis_stan", "Opis stanowiska pracy", false, 200, 3, 300, 40, 300, 50, 0, " ");
            SelTextBox("inne", "Inne", false, 200, 3, 300, 100, 350, 20, 0, " ");
        }
    }
}
