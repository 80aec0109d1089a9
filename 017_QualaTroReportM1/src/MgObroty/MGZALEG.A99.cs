/*
 * Sets up the selection fields for the stock-age report dialog. A99 fills shared length and colour
 * fields, then calls WARS once per input: three text filters, a date picker, four day-count limits
 * and three check boxes. Each call passes a control type, the shared length and style values,
 * field names, a number in the visibility position, a caption, and then an operator and value.
 * ComboRokMc(true) runs after every field is described.
 */
using System.Runtime.CompilerServices;

using System.Windows.Forms;
 
 
using System.Data.Common;                                                                                                                                               



 
 

namespace QualaTro.Report.M1.MgObroty
{
  public partial class MGZALEG : QualaTro.Algor.ReportBase
  {
    public void A99()  //  inicjacja okien wyboru
    {
      // The date comes from the database with now()::date, and the first column of the one-row
      // result is kept in data.
      SqlSetCommand(@" SELECT now()::date "); SqlOpenQuery(); TDat = (object[])ReadSelect(); data = TDat[0];
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      
      varName = @"sli";
      fieldName = @"indek";
      parName = @"kkk";
      
      // These three lengths are passed unchanged to every WARS call below.
      maxLength= 100; 
      numLength= 10; 
      dotLength= 0; 
      
      // Colours are semicolon-separated red;green;blue triples that all fields share.
      foreColor=@"0;0;0";
      backColor1=@"230;232;222";
      backColor2=@"237;235;224";
      gradientStyle=0;
      
      oper="";
      equal="";
      lessThen="";
      greaterThen="";
      WARS( "TextBox", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "magazyn",
        "magazyn", "magazyn", 1 , "Magazyn",
        foreColor, backColor1, backColor2, gradientStyle
        , "", equal, lessThen, greaterThen 
              ); 
      
      WARS( "TextBox", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "indek",
        "indek", "indek", 1 , "Indeks",
        foreColor, backColor1, backColor2, gradientStyle
        , "", equal, lessThen, greaterThen 
              ); 
      
      // Unlike indek and magazyn, the second name here is m.nazwa rather than the bare field name.
      WARS( "TextBox", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "nazwa",
        "m.nazwa", "nazwa", 1 , "Nazwa asortymentu",
        foreColor, backColor1, backColor2, gradientStyle
        , "", equal, lessThen, greaterThen 
              ); 
      
      // d is today's date formatted as yyyyMMdd. It goes in the value position, and this call
      // passes 3 where other calls pass dropDownStyle and 1.
      d = DataNowS("yyyyMMdd");
      WARS( "MonthCalendar", maxLength, numLength, dotLength, 
        choiceList, 3  , maskEdit,
        "dziens", "", "" , 3 , "Raport na dzień",
        foreColor, backColor1, backColor2, gradientStyle
        , oper, d, lessThen, greaterThen
              ); 
      
      WARS( "Currency", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "d0", "", "" , 1 , "Ilość dni od",
        foreColor, backColor1, backColor2, gradientStyle
        , oper, 0, lessThen, greaterThen 
              ); 
      WARS( "Currency", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "d1", "", "" , 1 , "Ilość dni I",
        foreColor, backColor1, backColor2, gradientStyle
        , oper, 30, lessThen, greaterThen 
              ); 
      
      WARS( "Currency", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "d2", "", "" , 1 , "Ilość dni II",
        foreColor, backColor1, backColor2, gradientStyle
        , oper, 60, lessThen, greaterThen 
              ); 
      WARS( "Currency", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "d3", "", "" , 1 , "Ilość dni III",
        foreColor, backColor1, backColor2, gradientStyle
        , oper, 90, lessThen, greaterThen 
              ); 
      
      // Each check box passes "=" with "1" here and for zakres1, but old_then_III starts with "0".
      WARS( "CheckBox", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "zakres0", "", "" , 1 , "Drukować raport skrócony",
        foreColor, backColor1, backColor2, gradientStyle
        , "=", "1", lessThen, greaterThen
              ); 
      
      WARS( "CheckBox", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "zakres1", "", "" , 1 , "Drukować raport skrócony - tylko podane zakresy",
        foreColor, backColor1, backColor2, gradientStyle
        , "=", "1", lessThen, greaterThen
              ); 
      
      WARS( "CheckBox", maxLength, numLength, dotLength, 
        choiceList, dropDownStyle, maskEdit, 
        "old_then_III", "", "" , 1 , "Drukować tylko pozycje starsze niż Ilość dni III ?",
        foreColor, backColor1, backColor2, gradientStyle
        , "=", "0", lessThen, greaterThen
              ); 
      
      ComboRokMc(true);
    }
  }    
}     
