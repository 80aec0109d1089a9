/*
 * Assigns shared field values inherited from ReportBase and then calls WARS once per entry: one
 * TextBox and four CheckBoxes, each with its own key and caption. It ends by calling ComboRokMc
 * and ComboRokMc2 with true. The assignments must come first because every WARS call reads those
 * fields as arguments.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
	public partial class ANALKONTZL3WODY : QualaTro.Algor.ReportBase
	{
		public void A99()
		{
			choiceList         = ("");
			dropDownStyle      = (0);
			maskEdit           = ("");
			// Only the TextBox call uses widocznosc (3); the check boxes pass 1 directly.
			widocznosc         = (3);
			varName            = ("kon");
			fieldName          = ("aa.konto");
			parName            = ("kkk");
			maxLength          = (1000);
			numLength          = (10);
			dotLength          = (0);
			foreColor          = ("0;0;0");
			backColor1         = ("230;232;222");
			backColor2         = ("237;235;224");
			gradientStyle      = (0);
			oper               = ("");
			equal              = ("");
			lessThen           = ("");
			greaterThen        = ("");
			
			// Here null replaces maskEdit and "255;119;81" replaces backColor1, while oper and
			// equal keep their empty strings.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "s.konto", "konto", widocznosc, "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pozabil", "", "", 1, "Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// This call and the next pass "=" and "1" as operator and value, where the other check
			// boxes pass the empty oper and equal.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_490", "", "", 1, "Drukować obroty konta 490", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_syn", "", "", 1, "Drukować sumy zbiorcze kont", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dru", "", "", 1, "Drukować opis w jednej linii", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			ComboRokMc(true);
			ComboRokMc2(true);
		}
	}
}
