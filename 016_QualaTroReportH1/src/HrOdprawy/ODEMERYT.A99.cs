/*
 * Builds the report's input controls by first setting shared fields to default values and then
 * calling WARS once per control, passing each control's kind, choice source, names, visibility,
 * label, colours and comparison values. Most calls reuse the shared fields, so they must be set
 * before the first call.
 */
using System.Dynamic;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODEMERYT : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            // These defaults go to every later WARS call, except where a call passes its own
            // literal in that position.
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
            // dd holds today's date as text, such as 2024-03-05. The date calendar later passes it
            // as its equal value.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");

            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny",
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Unlike the first text box, this call passes an empty string instead of oper.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko",
                foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            // The query yields three rows, with text v and key k from '1' to '3', sorted by k. It
            // is the choice source for the wysokosc control.
            il_mc = @"
            		select 'jednomiesięcznego' as v, '1' as k
            		union
            		select 'dwumiesięcznego' as v, '2' as k
            		union
            		select 'trzymiesięcznego' as v, '3' as k
            		order by k
            		 ";

            // This call replaces backColor1 with "255;119;81" and passes empty strings for the
            // names and the equal value.
            WARS("TextBox", maxLength, numLength, dotLength, il_mc,
                dropDownStyle, maskEdit, "wysokosc", "", "", widocznosc, "Za ile miesięcy odprawa",
                foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);


            // The call passes "=" with dd, so the date comparison uses today, and 3 as the
            // dropdown style.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList,
                3, maskEdit, "datap", "", "", widocznosc, "Data pisma",
                foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);



           // Visibility is 1 here instead of widocznosc, which is 3.
           WARS("ComboBox", maxLength, numLength, dotLength,
            "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",
            1, maskEdit, "sort", "", "", 1, "Sort danych",
            foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

           // "P" is passed as the equal value.
           WARS("ComboBox", maxLength, numLength, dotLength,
                                    "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o",
                                    dropDownStyle, maskEdit, "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum",
                                    foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

 
            // "=" with 1 is passed as the comparison value.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke",
                foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

        }




    }
}
