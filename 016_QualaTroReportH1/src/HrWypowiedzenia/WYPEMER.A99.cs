namespace QualaTro.Report.H1.HrWypowiedzenia
{
    using QualaTro.Algor;
    
    
    /// <summary>
    /// Zestawienie aktualnych wypowiedzeń z mozliwością ich wydruku
    /// </summary>	
    public partial class WYPEMER : ReportBase
    {
        /// <summary>
        /// Builds the report's parameter form. It first sets shared defaults held in fields, then
        /// registers each input by calling WARS in order, so those fields must be assigned before
        /// the first call. Every call repeats the same styling arguments and differs only in
        /// control type, names, title, list query and default.
        /// </summary>
        public void A99()
        {
            // An empty list, style 0 and an empty mask are the defaults for plain TextBox and
            // CheckBox inputs; the ComboBox and MonthCalendar calls override dropDownStyle with
            // their own values.
            choiceList   = "";
            dropDownStyle = 0;
            maskEdit = "";
            // Visibility 3 is passed by the text, period and date inputs; the sort choice and both
            // check boxes pass 1 instead.
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;	
            // Colors are strings of three semicolon-separated numbers; the period field passes its
            // own first background value instead of backColor1.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = @"";
            equal = @"";
            lessThen = @"";
            greaterThen = @"";
            
            // Today's date is taken once and formatted as a four-digit year, month and day joined
            // by hyphens, so all four date pickers receive the same text as equal.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");

            
            // kwestionariusz
            WARS("TextBox", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: dropDownStyle, maskEdit: maskEdit,
                varName: "nr_prac", fieldName: "per.nr_prac", parName: "nr_prac", widocznosc: widocznosc, tytul: "Numer ewidencyjny", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: oper, equal: equal, lessThen: lessThen, greaterThen: greaterThen);
            WARS("TextBox", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: dropDownStyle, maskEdit: maskEdit,
                varName: "nazwisko", fieldName: "per.nazwisko", parName: "nazwisko", widocznosc: widocznosc, tytul: "Nazwisko", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "", equal: equal, lessThen: lessThen, greaterThen: greaterThen);
             
            // Each of the four rows carries the same text as value and label, and ordering by the
            // label returns them alphabetically, not by period length; the line breaks and tabs
            // are part of the query text.
            czas = "\r\n            \t\tselect 'dwutygodniowego' as v, 'dwutygodniowego' as k\r\n            \t\tunion\r\n            \t\tselect 'jednomiesięcznego' as v, 'jednomiesięcznego' as k\r\n            \t\tunion\r\n            \t\tselect 'dwumiesięcznego' as v, 'dwumiesięcznego' as k\r\n            \t\tunion\r\n            \t\tselect 'trzymiesięcznego' as v, 'trzymiesięcznego' as k\r\n            \t\torder by k\r\n            \t\t ";
            // The period is a ComboBox with a query list and drop-down style 1, and it has no field
            // or parameter name, so it filters nothing and only feeds the printed notice.
            WARS("ComboBox", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: czas, dropDownStyle: 1, maskEdit: maskEdit,
                varName: "okres", fieldName: "", parName: "", widocznosc: widocznosc, tytul: "Okres wypowiedzenia", foreColor: foreColor, backColor1: "255;119;81", backColor2: backColor2, gradientStyle: gradientStyle, oper: @"", equal: @"", lessThen: lessThen, greaterThen: greaterThen);
	
            // The pickers for notice date, notice end and pension acquisition each pass oper "="
            // with today's date as equal, but no field or parameter name.
            WARS("MonthCalendar", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: 3, maskEdit: maskEdit,
                varName: "data", fieldName: "", parName: "", widocznosc: widocznosc, tytul: "Data wypowiedzenia", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "=", equal: dd, lessThen: lessThen, greaterThen: greaterThen);
            
            WARS("MonthCalendar", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: 3, maskEdit: maskEdit,
                varName: "datak", fieldName: "", parName: "", widocznosc: widocznosc, tytul: "Data końca wypowiedzenia", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "=", equal: dd, lessThen: lessThen, greaterThen: greaterThen);
            
            WARS("MonthCalendar", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: 3, maskEdit: maskEdit,
                varName: "datan", fieldName: "", parName: "", widocznosc: widocznosc, tytul: "Data nabycia emerytury", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "=", equal: dd, lessThen: lessThen, greaterThen: greaterThen);
            
            // The letter date differs from the other pickers only in passing an empty oper.
            WARS("MonthCalendar", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: 3, maskEdit: maskEdit,
                varName: "datap", fieldName: "", parName: "", widocznosc: widocznosc, tytul: "Data pisma", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "", equal: dd, lessThen: lessThen, greaterThen: greaterThen);
            
            // The sort choice offers value N for surname and E for employee number; this query has
            // no order by, so row order is left to the database.
            WARS("ComboBox", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", dropDownStyle: 1, maskEdit: maskEdit,
                varName: "sort", fieldName: "", parName: "", widocznosc: 1, tytul: "Sort danych", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "", equal: equal, lessThen: lessThen, greaterThen: greaterThen);
                     
            
            // Both check boxes pass the integer 1 as equal with oper "=", unlike the string values
            // given to the other inputs.
            WARS("CheckBox", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: dropDownStyle, maskEdit: maskEdit,
                varName: "pieczec", fieldName: "", parName: "", widocznosc: 1, tytul: "Drukować pieczątke", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "=", equal: 1, lessThen: lessThen, greaterThen: greaterThen);
        
             
            WARS("CheckBox", maxLength: maxLength, numLength: numLength, dotLength: dotLength, choiceList: choiceList, dropDownStyle: dropDownStyle, maskEdit: maskEdit,
                varName: "aktywne", fieldName: "", parName: "", widocznosc: 1, tytul: "Pominąć osoby zwolnione T/N?", foreColor: foreColor, backColor1: backColor1, backColor2: backColor2, gradientStyle: gradientStyle, oper: "=", equal: 1, lessThen: lessThen, greaterThen: greaterThen);}
    }
}
