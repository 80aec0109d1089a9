/*
 * Declares the input entries of the FASF03 report, one "CheckBox" and six "TextBox" entries, each
 * with a key, a label and comparison values. A99 first loads shared inherited fields with sizes,
 * colours and empty comparison strings. It then passes them to WARS once per entry and finishes
 * with ComboRokMc(true).
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgZestfakt{
         public partial class FASF03 : ReportBase {
            public void A99() {
               // These fields are set before any WARS call because each call reads their current
               // values as arguments, so all seven entries share these sizes and colours.
               choiceList       =  "";
               dropDownStyle    =  0;    
               maskEdit         =  "";
               widocznosc       =  3;
               varName          =  "sli";  
               fieldName        =  "indek";
               parName          =  "kkk";
               maxLength        =  14;
               numLength        =  10;
               dotLength        =  0;
               foreColor        =  "0;0;0";    // kolor tekstu
               backColor1       =  "230;232;222";    // kolor tła 
               backColor2       =  "237;235;224";    // kolor tła drugie
               gradientStyle    =  0;
               oper             =  "";
               equal            =  "";
               lessThen         =  "";
               greaterThen      =  "";
               // Unlike the TextBox calls, this one passes "=" and "1" as literals in the slots
               // where the others pass "" and the equal field, and its key "zakres" has empty
               // second and third names.
               WARS("CheckBox",
                  maxLength, numLength, dotLength,choiceList,dropDownStyle, maskEdit, "zakres", "", "",1, "Drukować tylko błędy", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
               // The "typ" and "rejestr" entries repeat their key in all three name positions and
               // take the empty equal field.
               WARS("TextBox",
                  maxLength, numLength, dotLength,choiceList,dropDownStyle, maskEdit, "typ", "typ", "typ",1, "Typ S sprzedaz Z zakup", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
               WARS("TextBox",
                  maxLength, numLength, dotLength,choiceList,dropDownStyle, maskEdit, "rejestr", "rejestr", "rejestr",1, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
               // The four account pattern entries leave both extra names empty and pass a literal
               // in place of equal.
               WARS("TextBox",
                  maxLength, numLength, dotLength,choiceList,dropDownStyle, maskEdit, "swz_wn", "", "",1, "Wzorzec kont sprzedaży WN", foreColor, backColor1, backColor2, gradientStyle, "", "20", lessThen, greaterThen);
               WARS("TextBox",
                  maxLength, numLength, dotLength,choiceList,dropDownStyle, maskEdit, "swz_ma", "", "",1, "Wzorzec kont sprzedaży MA", foreColor, backColor1, backColor2, gradientStyle, "", "9|22", lessThen, greaterThen);
               WARS("TextBox",
                  maxLength, numLength, dotLength,choiceList,dropDownStyle, maskEdit, "zwz_wn", "", "",1, "Wzorzec kont zakupu WN", foreColor, backColor1, backColor2, gradientStyle, "", ".", lessThen, greaterThen);
               WARS("TextBox",
                  maxLength, numLength, dotLength,choiceList,dropDownStyle, maskEdit, "zwz_ma", "", "",1, "Wzorzec kont zakupu MA", foreColor, backColor1, backColor2, gradientStyle, "", "20", lessThen, greaterThen);
               // Runs last, after every entry has been passed to WARS.
               ComboRokMc(true);
            }       
         }
   }
