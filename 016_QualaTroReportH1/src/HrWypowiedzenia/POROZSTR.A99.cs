/*
 * Declares this report's input form in A99: shared defaults are written into inherited fields
 * first, then each WARS call adds one field, so the calls read those values only after they are
 * set.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Net.Mail;

namespace QualaTro.Report.H1.HrWypowiedzenia
{ 
 public partial class POROZSTR:QualaTro.Algor.ReportBase
  { 
   public  void A99()
   { 
    choiceList=""; dropDownStyle=0; maskEdit=""; widocznosc=3; varName="sli"; fieldName="indek"; parName="kkk"; maxLength=14; numLength=10; 
    dotLength=0; foreColor="0;0;0"; backColor1="230;232;222"; backColor2="237;235;224"; gradientStyle=0; oper=""; equal=""; lessThen=""; 
    greaterThen="";
    // dat is read once, so both calendar fields get the same yyyy-MM-dd default in dd.
    dat=Now(); dd=Format( dat,"yyyy-MM-dd");
    WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
    // The surname field passes an empty operator directly, so a later change to oper does not
    // reach it.
    WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
    WARS( "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data", "", "", widocznosc, "Data rozwiązania", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
    WARS( "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
    // The union query stores the code N or E as the value while the label is shown; visibility is
    // 1 instead of widocznosc.
    WARS( "ComboBox", maxLength, numLength, dotLength, 
     @""+"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 
     1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
    // 0+1 evaluates to 1 and is used both as the visibility and as the "=" value, the slot where
    // the calendars pass dd.
    WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 
     0+1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 0+1, lessThen, greaterThen);
    WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aktywne", "", "", 
     0+1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", 0+1, lessThen, greaterThen);
   }
  }
}
