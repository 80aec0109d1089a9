/*
 * A99 sets shared default values for colours, lengths, visibility and comparison fields, formats
 * today's date, then makes seven WARS calls in the column order given by the header comment. These
 * calls declare two text boxes, two date calendars, two combo boxes and one check box.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODWOJSKOW : ReportBase
    {
        public void A99()
        {
            // The WARS calls below read these fields as arguments, so they must be assigned first.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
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

            // dd holds today's date as text made of a four-digit year, month and day joined by
            // hyphens, and is used as the calendars' value.
            dat = Now();
            dd = String.Format("{0:yyyy-MM-dd}", dat);

            //                            ctrl      MaxLength,Num,Dot,ChoiceList(za selectem),DropDownStyle,Mask,     VarName,FieldName,ParName,Widocznosc,text_opisu,Style, kolor1,   kolor2,   gradSt,relacja,val,valLT,valGT
            WARS("TextBox", 10, 10, 0, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The first call passes oper and this one passes a literal "", but both are empty
            // here.
            WARS("TextBox", 100, 0, 0, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Both calendars pass "=" as relation and dd as value, and use 3 in the DropDownStyle
            // position instead of dropDownStyle.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data", "", "", widocznosc, "Data powołania", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // The choice list is an SQL union of code v and label k. This call passes visibility 1
            // instead of widocznosc, which is 3.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // "P" in the val position matches the Aktywni row of its query.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "prac", "prac", "prac", 1,"Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);
            // The integer 1 is passed as val here, where other calls pass strings.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
        }

    }
}
