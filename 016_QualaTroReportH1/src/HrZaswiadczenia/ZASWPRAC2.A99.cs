/*
 * A99 assigns shared default values (lengths, colours, visibility level, operator and comparison
 * values) and then passes them to successive WARS calls, one per named entry from "numer" to
 * "kw_obc", overriding single arguments where an entry differs. The defaults must be assigned
 * first, because every call reads them. A final SelTextBox call adds "opis_dod" with its own
 * literal arguments.
 */
using System.Drawing.Imaging;
using System.Dynamic;
using System.Drawing.Printing;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
public partial class ZASWPRAC2 : global::QualaTro.Algor.ReportBase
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
 // dd is the current date as year-month-day text; it becomes the "=" comparison value passed for
 // "datap".
 dat = Now();
 dd = Format(dat, "yyyy-MM-dd");
             // This call passes 1 where others pass widocznosc (3), as do the "sort", "tytul" and
             // "pieczec" calls.
             WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"numer","","",1,"Numer zaświadczenia" ,foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
             WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_prac","per.nr_prac","nr_prac",widocznosc,"Numer ewidencyjny" ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
             WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","per.nazwisko","nazwisko",widocznosc,"Nazwisko" ,foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
             // maxLength drops from 200 to 80 here, and a fixed text is passed in the equal
             // position.
             WARS(this,"TextBox",80,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"cel","","",widocznosc,"Cel wydania" ,foreColor,backColor1,backColor2,gradientStyle,"","Na prośbę zainteresowanego",lessThen,greaterThen);
             WARS(this,"MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"datap","","",widocznosc,"Data pisma" ,foreColor,backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
             // The choice list is an SQL union yielding two rows of v and k ('N' and 'E'), with
             // dropDownStyle 1 instead of 0.
             WARS(this,"ComboBox",maxLength,numLength,dotLength,@"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",1,maskEdit,"sort","","",1,"Sort danych" ,foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
             WARS(this,"CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"tytul","","",1,"Drukować tytuł pisma" ,foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
             WARS(this,"CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"pieczec","","",1,"Drukować pieczątke" ,foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
             // Passing 10 and 2 keeps numLength's default of 10 but raises dotLength from 0 to 2.
             WARS(this,"Currency",maxLength,10,2,choiceList,dropDownStyle,maskEdit,"kw_obc","","",widocznosc,"Kwota obciążenia" ,foreColor,backColor1,backColor2,gradientStyle,"=","",lessThen,greaterThen);
 SelTextBox("opis_dod","Opis dodatkowy" , false,200, 3,300,50,510,50,0," ");
}
}
}
