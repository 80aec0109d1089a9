/*
 * Builds the filter form for a report run from the NaZlecenie area. Shared attribute fields are
 * set first, then the current database user is read to choose a default register filter. Each
 * input control's settings are then passed to WARS, one call per control in display order, and
 * ComboRokMc(true) is called last.
 */
using System.Data.Odbc;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaZlecenie
{
	public partial class NAGODZPR : ReportBase
	{
		public void A99()
		{
			// These fields hold the shared attributes that most WARS calls below pass unchanged,
			// so editing one here changes every control that uses it.
			choiceList   = "";
			dropDownStyle= 0;
			maskEdit     = "";
			widocznosc   = 3;
			varName      = "kon";
			fieldName    = "s.konto";
			parName      = "kkk";
			maxLength    = 100;
			numLength    = 10;
			dotLength    = 0;
			foreColor    = "0;0;0";
			backColor1   = "230;232;222";
			backColor2   = "237;235;224";
			gradientStyle= 0;
			oper   = "";
			equal  = "";
			lessThen = "";
			greaterThen= "";

			user = @"
            			select current_user
            		";
			SqlSetCommand(user);

			SqlOpenQuery(0);
			// ReadSelect(0) is cast to object[], and USER[0] is the single current_user column.
			USER = (object[])ReadSelect(0);

			// For these two accounts rodz_rej becomes "9|24". All other users get an empty
			// default.
			if(USER[0] == "operator1" || ((USER[0] == "operator2")))
			{
				rodz_rej = "9|24";
			}
			else
			{
				rodz_rej = "";
			}

			WARS("ComboBox",maxLength,numLength,dotLength,
				"select id as v,rejestr||' '||nazwa as k from na_zlec_rejestry",
				dropDownStyle, maskEdit, 
				"g.id","g.id","g.id",1,"Rodzaj rejestru",
				foreColor,backColor1,backColor2,gradientStyle,
				"",equal,lessThen,greaterThen);

			// This text box receives rodz_rej as its default value, together with the "~*^"
			// operator.
			WARS("TextBox",maxLength,numLength,dotLength,
				choiceList, dropDownStyle, maskEdit, 
				"g.id_w","g.id","g.id",1,"Rodzaj rejestru",
				foreColor,backColor1,backColor2,gradientStyle,"~*^",rodz_rej,lessThen,greaterThen);

			// The stored values are 2, 3 and 4, but the default passed is the label "Pracownik".
			WARS("ComboBox",maxLength,numLength,dotLength,
				"select '2' as v,'Pracownik' as k union select '3' as v,'Rejestr,Pracownik' as k union select '4' as v,'Pracownik,Rejestr' as k", 1, maskEdit, 
				"grup","","",1,"Grupowanie",
				foreColor,backColor1,backColor2,gradientStyle,"=","Pracownik",lessThen,greaterThen);

			WARS("TextBox",maxLength,numLength,dotLength,
				choiceList, dropDownStyle, maskEdit, 
				"nazwisko","p.nazwisko","p.nazwisko",widocznosc,"Nazwisko",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			WARS("TextBox",maxLength,numLength,dotLength,
				choiceList, dropDownStyle, maskEdit, 
				"imie","p.imie","p.imie", widocznosc, "Imię",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			WARS("CheckBox",maxLength,numLength,dotLength,
				choiceList, dropDownStyle, maskEdit, 
				"analit","","", widocznosc, "Drukować analitycznie ?",
				foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);

			WARS("CheckBox",maxLength,numLength,dotLength,
				choiceList, dropDownStyle, maskEdit, 
				"zapis","","", widocznosc, "Zapis do pliku ?",
				foreColor,backColor1,backColor2,gradientStyle,"=",0,lessThen,greaterThen);

			// This check box passes 1 instead of widocznosc, and its default is the string "0"
			// rather than a number.
			WARS("CheckBox",maxLength,numLength,dotLength,
			     choiceList, dropDownStyle, maskEdit, 
			     "strona_new","","", 1, "Drukować pracowników na oddzielnej stronie ?",
			     foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);

			ComboRokMc(true);
		}
	}
}
