/*
 * Sets shared default control settings on instance fields, then calls WARS once per report
 * parameter with a control type, field name and label, overriding some defaults per call. The
 * defaults and today's date string must be assigned first, because the WARS calls read them.
 */
#pragma warning disable 1591

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    using QualaTro.Algor;
    

    public partial class ROZUMZAST : ReportBase
    {
        public void A99()
        {
            // Every WARS call below reads these fields as defaults. Calls that pass a literal in a
            // field's position ignore that field.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "sli";
            this.fieldName = "indek";
            this.parName = "kkk";
            this.maxLength = 14; this.numLength = 10; this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";


            // Today's date is turned into zero-padded year-month-day text, which becomes dd for
            // both calendar controls.
            dat= Now();
            dd= Format(dat, "yyyy-MM-dd");
            
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"nr_prac","per.nr_prac","nr_prac", widocznosc,"Numer ewidencyjny", foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"nazwisko","per.nazwisko","nazwisko", widocznosc,"Nazwisko", foreColor, backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);

            // Each select yields one row whose value and display text are the same phrase. The
            // union removes duplicates, and order by k sorts the four options alphabetically by
            // that text.
            czas=@"
            		select 'dwutygodniowego' as v, 'dwutygodniowego' as k
            		union
            		select 'jednomiesięcznego' as v, 'jednomiesięcznego' as k
            		union
            		select 'dwumiesięcznego' as v, 'dwumiesięcznego' as k
            		union
            		select 'trzymiesięcznego' as v, 'trzymiesięcznego' as k
            		order by k
            		 "; 
            // Passes the SQL text as the choice list with style 1, and its own back colour in
            // place of backColor1.
            WARS("ComboBox", maxLength, numLength, dotLength, czas, 1, maskEdit,"okres","","", widocznosc,"Okres wypowiedzenia", foreColor, "255;119;81",backColor2,gradientStyle,"","",lessThen,greaterThen);
            
            // Both calendars pass "=" and dd in the oper and equal positions, where the text boxes
            // pass the empty defaults.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,"data","","", widocznosc,"Data rozwiązania", foreColor, backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,"datap","","", widocznosc,"Data pisma", foreColor, backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
            // Rows map the values N and E to their labels. This call and the check boxes pass 1
            // instead of widocznosc.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit,"sort","","", 1,"Sort danych", foreColor, backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // Each check box passes the integer 1 in the equal position, where the other calls
            // pass strings.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"tytul","","", 1,"Drukować tytuł pisma", foreColor, backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"pieczec","","", 1,"Drukować pieczątke", foreColor, backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"aktywne","","", 1,"Pominąć osoby zwolnione T/N?", foreColor, backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
        }
    }
}
