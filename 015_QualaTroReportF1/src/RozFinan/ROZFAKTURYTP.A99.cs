/*
 * Builds the parameter form for the A99 step of the ROZFAKTURYTP report. It first assigns the
 * shared field-definition values, then makes a sequence of WARS calls, each passing a control
 * kind, a variable name, a label and formatting values. A RunAlgor call for ROZSELECT sits right
 * after the first checkbox, so its place in the sequence is fixed between that checkbox and the
 * sort choices. Two project-related fields are added only when the current firm identifier matches
 * the listed codes.
 */
namespace QualaTro.Report.F1.RozFinan
{
using System;using System.Drawing;
    public partial class ROZFAKTURYTP:QualaTro.Algor.ReportBase
    {public void A99()
        {choiceList="";dropDownStyle=0;maskEdit="";widocznosc=3;varName="";fieldName="";
	        // Every later WARS call that passes these variables rather than literals reads them,
	        // so they must be assigned before the first call. widocznosc keeps 3 and is read only
	        // by the project combobox.
	        parName="";maxLength=100;numLength=10;dotLength=0;foreColor="0;0;0";
	        backColor1="230;232;222";backColor2="237;235;224";gradientStyle=0;
        	oper="";equal="";lessThen="";greaterThen="";

        WARS( "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"syntet_tp", "", "",2,"Drukować zbiorczo faktury z jednego terminu płatności",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

        // Called with 99, matching this method's suffix.
        RunAlgor("ROZSELECT",99);

        // ComboBox choice lists are SQL returning v/k pairs, and both columns hold the same
        // literal, so the stored value equals the shown text, e.g. '2'. dropDownStyle is the
        // literal 1 here instead of the default 0.
        WARS( "ComboBox",maxLength,numLength,dotLength,@"select '1' as v, '1' as k union select '2' as v, '2' as k",1 ,maskEdit,"sortg2", "", "",0,"Sort główny  1 konto,     2- nazwa kontrahenta ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

        WARS( "ComboBox",maxLength,numLength,dotLength,@"select '1' as v, '1' as k union select '2' as v, '2' as k",1 ,maskEdit,"sortf2", "", "",0
        ,@"Sort faktury 1 termin pł. 2- mc obl"
                    ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

        WARS( "ComboBox",maxLength, numLength, dotLength,@"select 'A' as v, 'A' as k union select 'Z' as v, 'Z' as k",1 ,maskEdit,"zl_ak", "", "",0
        ,@"Drukować :  A akwizytor Z zlecenie"
                    ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

       WARS( "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"syntet", "", "",0
                    ,"Drukować zbiorczo kontrahenta ( dla sortu głównego=nazwa kontrahenta )?"
                    ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

       // Currency fields replace the default digit layout with 10 digits and 2 decimals, where the
       // defaults give 10 and 0.
       WARS( "Currency",maxLength, 10, 2,choiceList,dropDownStyle,maskEdit,"skonta", "", "",3
                    ,"Saldo konta"
                    ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
       WARS( "Currency",maxLength,10, 2,choiceList,dropDownStyle,maskEdit,"skompen", "", "",3
                    ,"Saldo N i Z kontrahenta"
                    ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

        WARS( "ComboBox",maxLength,numLength,dotLength,@"select 'T' as v, 'T' as k union select 'N' as v, 'N' as k",1 ,maskEdit,"union_fz", "", "",1,"Uwzględnić niedekretowane faktury zakupu T/N"
                 ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        // The interest checkboxes pass "" in the equal position, which is the same value equal
        // already holds from the defaults.
        WARS( "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odset", "", "",0,"Drukować kolumny z odsetkami ? (zł)"
                 ,foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
        WARS( "Currency",maxLength, 10, 2,choiceList,dropDownStyle,maskEdit,"sodset", "", "",0,"Suma odsetek (zł)"
                 ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

        WARS( "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odsetw", "", "",0,"Drukować kolumny z odsetkami ? ($)"
                 ,foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
        WARS( "Currency",maxLength, 10, 2,choiceList,dropDownStyle,maskEdit,"sodsetw", "", "",0,"Suma odsetek ($)"
                 ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

        WARS( "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odset_zw", "", "",0,"Drukować kolumny z odsetkami ? (zł+$)"
                 ,foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);

        WARS( "CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_ods_f", "", "",0
                    ,"Uwzględnić odsetki od sald niezapłaconych ? (zł+$)",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);

        // idf is read once and tested with Contains against the comma-separated list. The query
        // and both fields below exist only when it matches.
        idf = IdFirm();
        if (Contains( "WELBELOR,DEM", idf))
            {pro=@"
            	select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k
            	from produkcja.projekt p
            	left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr order by k
                 ";
        // The project list uses p.id as the value and builds the label from rok_kal, the register
        // and nr_projekt left-padded to four digits, e.g. 7 becomes 0007. Because of the left
        // join, a project without a register gets a null label, since || with null yields null in
        // PostgreSQL.
        WARS("ComboBox",maxLength, numLength, dotLength,pro, dropDownStyle,
            "", "pr_pr.id", "pr_pr.id", "pr_pr.id", widocznosc, "Projekt",
            foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
        // Like the project combobox, this text box passes the qualified column name in all three
        // name positions, where the earlier fields pass empty strings.
        WARS( "TextBox", maxLength, numLength, dotLength,choiceList,dropDownStyle,maskEdit,
            "pr_pr.nr_zlec_obcy", "pr_pr.nr_zlec_obcy", "pr_pr.nr_zlec_obcy", 1, "Numer zamówienia",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
             }
   }
    }
}
