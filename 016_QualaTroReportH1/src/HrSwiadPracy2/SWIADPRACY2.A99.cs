/*
 * Sets shared parameter fields to default values, then calls WARS once per report input, passing
 * the control type, length limits, choice list, field and column names, visibility, label, colours
 * and a default operator and value. Most calls reuse those shared fields, so they must be assigned
 * before the first WARS call. Calls that need something different pass literals in their place.
 * One text input is added only for certain firm identifiers, and ComboRokMc(true) runs last.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracy2
{
    public partial class SWIADPRACY2 : ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 150;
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
            // idf is read once here and checked below to decide whether the extra text input is
            // registered.
            idf = IdFirm();
            dat = Now();
            // dd is passed with the "=" operator as the default of the letter-date input, so that
            // input starts at the current date in year-month-day form.
            dd = Format(dat, "yyyy-MM-dd");
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko",foreColor,backColor1,backColor2,gradientStyle,"", equal,lessThen,greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "per.imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // The date inputs pass 3 where the text inputs pass dropDownStyle.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dstart", "", "", widocznosc, "Data przyjęcia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dend", "", "", widocznosc, "Data zwolnienia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // sposob holds a query returning v/k pairs ordered by lporz. It goes in the
            // choice-list position for the rozw input, which also gets its own first background
            // colour.
            sposob = @"
            		select id as v, nazwa as k from ka_rozwiazanie order by lporz
            		 ";
            WARS("TextBox", maxLength, numLength, dotLength, sposob, dropDownStyle, maskEdit, "rozw", "", "", widocznosc, "Sposób rozwiązania", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // The check box passes visibility 1 instead of widocznosc, and an integer 1 as its
            // default value.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "warszczeg", "", "", widocznosc, "Warunki szczególne ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The choice list is a two-row union query giving the codes K and D as v, with their
            // labels as k.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'K' as v,'Korekta' as k union " +
            " select 'D' as v,'Duplikat' as k", dropDownStyle, maskEdit, "rodzaj_w", "", "", widocznosc, "Rodzaj wydruku świadectwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // pkt4dni is cleared on every call, whether or not its input is added below.
            pkt4dni = "";
            // The pkt4dni input is added only when Contains returns true for this comma-separated
            // code list and idf.
            if (Contains("MNT,FAC", idf))
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pkt4dni", "", "", widocznosc, "Punkt 4 - dni niezdolności do pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            ComboRokMc(true);
        }
    }
}
