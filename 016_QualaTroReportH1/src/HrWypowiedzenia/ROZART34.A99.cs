/*
 * Sets up the parameter form for this report. A99 first assigns a set of shared defaults to
 * inherited fields. It then calls WARS once per input control (text boxes, combo boxes, month
 * calendars and check boxes), passing the control kind, sizes, a choice list, a name, a column, a
 * label, colors and an operator with its value. The shared fields must be set before the calls,
 * because every call reads them as arguments.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia {
    using QualaTro.Algor;
    public partial class ROZART34 : QualaTro.Algor.ReportBase {
        public void A99() {
            // Each WARS call reuses these defaults but overrides some of them inline, such as the
            // dropdown style, the visibility and the operator and value.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "sli";
            this.fieldName = "indek";
            this.parName = "kkk";
            this.maxLength = 14;
            this.numLength = 10;
            this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            // The current time is read once, so both date calendars get the same yyyy-MM-dd text
            // as their default value after "=".
            this.dat = this.Now();
            this.dd = Format(this.dat, "yyyy-MM-dd");
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // This SQL union lists the three periods, with the value column v and the label column
            // k holding the same text. It becomes the choice list of the next ComboBox, which also
            // uses dropdown style 1 and its own first back color.
            this.czas = @"
            		select 'trzydniowego' as v, 'trzydniowego' as k
            		union
            		select 'tygodniowego' as v, 'tygodniowego' as k
            		union
            		select 'dwutygodniowego' as v, 'dwutygodniowego' as k
            		 ";
            this.WARS("ComboBox", maxLength, numLength, dotLength, czas, 1, maskEdit, "okres", "", "", widocznosc, "Okres wypowiedzenia", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "punkt_u", "", "", widocznosc, "Punkt umowy o pracę", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
            // Both calendars pass dropdown style 3 and the operator "=" with dd.
            this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data", "", "", widocznosc, "Data rozwiązania", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // The inline list maps N to Nazwisko and E to Numer ewidencyjny. Visibility 1 replaces
            // the widocznosc value of 3.
            this.WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Each check box passes "=" with the integer 1, in the place where the calendars pass
            // the string dd.
            this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "tytul", "", "", 1, "Drukować tytuł pisma", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
        }
    }
}
