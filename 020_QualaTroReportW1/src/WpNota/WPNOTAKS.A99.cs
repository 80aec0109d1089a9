 /*
  * Sets shared parameter fields, then passes them to four WARS calls, each naming a control type,
  * column and caption, and finishes with ComboRokMc(true); the fields must be set before the first
  * call, which uses them all unchanged.
  */
 using System.Windows.Forms;
 using QualaTro.Algor;
 
namespace QualaTro.Report.W1.WpNota
{
	//Raport
	public partial class WPNOTAKS : QualaTro.Algor.ReportBase
	{
		public void A99()
		{
			choiceList = (dynamic)"";
			dropDownStyle = 0;
			maskEdit = (dynamic)"";
			widocznosc = 3;
			varName = (dynamic)"sli";
			fieldName = (dynamic)"indek";
			parName = (dynamic)"kkk";
			maxLength = 14;
			numLength = 10;
			dotLength = 0;
			foreColor = (dynamic)"0;0;0";
			backColor1 = (dynamic)"230;232;222";
			backColor2 = (dynamic)"237;235;224";
			gradientStyle = 0;
			oper = (dynamic)"";
			equal = (dynamic)"";
			lessThen = (dynamic)"";
			greaterThen = (dynamic)"";
			
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "symbol", "symbol", "symbol", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			
			// The query returns each typ as the value and typ plus its name as the text; coalesce
			// keeps a null nazwa from turning the whole text null.
			WARS("ComboBox", maxLength, numLength, dotLength, "select typ as v, typ || ' ' || coalesce(nazwa,'') as k from wp_typ_dokumentu order by typ", dropDownStyle, "C", "typ", "typ", "typ", 1, "Dowód", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
			
			// This checkbox and the next differ only in column, caption and compared value, "0"
			// versus "1".
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dekret", "", "", 1, "Dopisać note do księgowości", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
			
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_dekr", "", "", 1, "Raport z dekretami", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			
			
            ComboRokMc(true);
        }
        
	}
}
