/*
 * Sets shared default field values on this report instance and then registers eight parameter
 * controls through WARS, one call per control. The defaults must be assigned first because every
 * WARS call reads them as arguments, overriding only some slots. The control types used are text
 * boxes, combo boxes, month calendars and check boxes.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
    public partial class AUPOMNIE : ReportBase
    {
        public void A99()
        {
            // sli is just this, so each assignment below changes state that later WARS calls read.
            var sli = this;
            sli.choiceList = "";
            sli.dropDownStyle = 0;
            sli.maskEdit = "";
            sli.widocznosc = 3;
            sli.varName = "sli";
            sli.fieldName = "indek";
            sli.parName = "kkk";
            sli.maxLength =14;
            sli.numLength =10;
            sli.dotLength = 0;
            sli.foreColor = "0;0;0";
            sli.backColor1 = "230;232;222";
            sli.backColor2 = "237;235;224";
            sli.gradientStyle = 0;
            sli.oper = "";
            sli.equal = "";
            sli.lessThen = "";
            sli.greaterThen = "";
            sli.dat = sli.Now();
            // Turns the current moment into zero-padded year-month-day text, which both calendar
            // calls pass with "=".
            sli.dd = sli.Format(sli.dat, "yyyy-MM-dd");


            // Only the two text-box calls pass a table-qualified name such as "per.nr_prac" in the
            // eighth argument. Every later call passes "" there and in the ninth.
            sli.WARS("TextBox", (sli.maxLength), sli.numLength, sli.dotLength, sli.choiceList, sli.dropDownStyle, sli.maskEdit, "nr_prac", "per.nr_prac", "nr_prac",  sli.widocznosc, "Numer ewidencyjny", sli.foreColor, sli.backColor1, sli.backColor2, sli.gradientStyle, sli.oper, sli.equal, sli.lessThen, sli.greaterThen);

            sli.WARS("TextBox", (sli.maxLength), sli.numLength, sli.dotLength, sli.choiceList, sli.dropDownStyle, sli.maskEdit, "nazwisko", "per.nazwisko", "nazwisko",  sli.widocznosc, "Nazwisko", sli.foreColor, sli.backColor1, sli.backColor2, sli.gradientStyle, "", sli.equal, sli.lessThen, sli.greaterThen);

            // The choice list is a SQL union returning two rows with columns v and k. The call
            // passes dropDownStyle 1 and visibility 1 in place of the shared defaults.
            sli.WARS("ComboBox", (sli.maxLength), sli.numLength, sli.dotLength, "select 'nagany' as v, 'Nagana' as k union select 'upomnienia' as v, 'Upomnienie' as k", 1, sli.maskEdit, "rodzaj", "", "", 1, " Nagana / Upomnienie", sli.foreColor, "255;119;81", sli.backColor2, sli.gradientStyle, "", sli.equal, sli.lessThen, sli.greaterThen);

            // Passes 3 in the dropDownStyle slot and sets the oper and equal slots to "=" and
            // today's text.
            sli.WARS("MonthCalendar", (sli.maxLength), sli.numLength, sli.dotLength, sli.choiceList, 3, sli.maskEdit, "data", "", "", sli.widocznosc, "Data upomnienia/nagany", sli.foreColor, sli.backColor1, sli.backColor2, sli.gradientStyle, "=",sli.dd, sli.lessThen, sli.greaterThen);

            sli.WARS("MonthCalendar", (sli.maxLength), sli.numLength, sli.dotLength, sli.choiceList, 3, sli.maskEdit, "datap", "", "", sli.widocznosc, "Data pisma", sli.foreColor, sli.backColor1, sli.backColor2, sli.gradientStyle, "=", sli.dd, sli.lessThen, sli.greaterThen);

            sli.WARS("ComboBox", (sli.maxLength), sli.numLength, sli.dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, sli.maskEdit, "sort", "", "", 1, "Sort danych", sli.foreColor, sli.backColor1, sli.backColor2, sli.gradientStyle, "", sli.equal, sli.lessThen, sli.greaterThen);

            // The equal slot receives the integer 1 here, while other calls pass strings, so WARS
            // accepts both kinds of value there.
            sli.WARS("CheckBox", (sli.maxLength), sli.numLength, sli.dotLength, sli.choiceList, sli.dropDownStyle, sli.maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", sli.foreColor, sli.backColor1, sli.backColor2, sli.gradientStyle, "=",1, sli.lessThen, sli.greaterThen);

            sli.WARS("CheckBox", (sli.maxLength), sli.numLength, sli.dotLength, sli.choiceList, sli.dropDownStyle, sli.maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?", sli.foreColor, sli.backColor1, sli.backColor2, sli.gradientStyle, "=", 1, sli.lessThen, sli.greaterThen);

        }
    }
}
