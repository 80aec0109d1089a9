/*
 * Sets up the inputs for a staff statistics report. A99 first assigns shared sizing, styling and
 * operator fields, then makes one WARS call per input. The inputs are a date, text boxes, combo
 * boxes and check boxes, followed by ComboRokMc and ComboRokMc2. Combo choices come from SQL
 * queries that return a value column v and a label column k.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
	public partial class HRWSKZATRV1 : ReportBase
	{
		public void A99()
		{				
			// Most WARS calls below pass these defaults. A call that needs something different
			// passes a literal in that argument position and leaves the field unchanged.
			p1 = 0;
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "kon";
			fieldName = "kontr.nip";
			parName = "nip";
			maxLength = 10;
			numLength = 10;
			dotLength = 0;
			// Colours are given as three semicolon-separated numbers.
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			// In PostgreSQL, distinct on (poz.kods) keeps one row per code. The label joins the
			// code and description with a space, so code A with description X shows as "A X".
			grupstan="select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k\n"+
			"            \t\t\tfrom ka_slownik sl\n"+
			"            \t\t\tJOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'";
			dz =" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k\n"+
			"            \t\tfrom ka_slownik sl\n"+
			"            \t\tJOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' ";
			// The date input passes 3 for dropDownStyle instead of the shared 0, and empty strings
			// for the second and third name arguments.
			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,3,maskEdit,"data_rap","","",widocznosc,"Wydruk na 1 dzień ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"imie","imie","imie",widocznosc,"Imię",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","nazwisko","nazwisko",widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// The three name arguments can differ: the middle one is nr_prac while the other two
			// are nrprac.
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nrprac","nr_prac","nrprac",widocznosc,"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			plec = "select poz.kods as v, poz.opis as k "+
						 "from ka_slownik sl "+
						 "JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'PLEC'";
			WARS("ComboBox",maxLength,numLength,dotLength,plec,dropDownStyle,maskEdit,"plec","plec","plec",widocznosc,"Płeć",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kategoria","x.kategoria","kategoria",widocznosc,"Kategoria ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			stan = "select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";
			// This combo and the two later combos pass mask "C" instead of the empty maskEdit.
			WARS("ComboBox",maxLength,numLength,dotLength,stan,dropDownStyle,"C","stanowisko","x.stanowisko","stanowisko",widocznosc,"Stanowisko",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);			
			
			// Check boxes pass visibility 1 instead of widocznosc (3), plus their own oper and
			// equal values. This box and the next use "=" with "1".
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"zawieszony","","",1,"Czy uwzględniać kartotekę zawieszonych ?",foreColor,backColor1,backColor2,gradientStyle,"=","1",lessThen,greaterThen);
			
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"niepelnosprawnosc","","",1,"Czy uwzględniać kartotekę niepełnosprawności ?",foreColor,backColor1,backColor2,gradientStyle,"=","1",lessThen,greaterThen);

			WARS("ComboBox",maxLength,numLength,dotLength,dz,dropDownStyle,"C","dzial","dzial","dzial",widocznosc,"Dział- aktualny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);	
		
			WARS("ComboBox",maxLength,numLength,dotLength,grupstan,dropDownStyle,"C","grupa_st","grupa_st","grupa_st",widocznosc,"Grupa stanowiskowa - aktualna",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			

			// This box and the next use "=" with "0".
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"grupadzial","","",1,"Podział na działy",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);

			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"korekta","","",1,"Korekta",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
			// Called after every WARS call. ComboRokMc2 also receives 1 as a second argument.
			ComboRokMc(true);
			ComboRokMc2(true,1);
		}
	}
}
