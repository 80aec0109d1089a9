/*
 * Sets up the monthly report's filter controls and page layout: A99 fills shared style fields,
 * then hands them with per-control literals to WARS once per control, and Init sets margins,
 * orientation and scale.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
	/// <summary>
	/// raport miesięczny prace wg godzin pracy
	/// </summary>

 	public partial class SITGODZPR : ReportBase
	{

	   public void A99() {
		  // Shared defaults are read when each WARS call below runs, so they must be set first.
		  choiceList = "";
		  dropDownStyle = 0;
		  maskEdit = "";
		  widocznosc = 3;

		  varName = "kon";
		  fieldName = "s.konto";
		  parName = "kkk";
		  maxLength = 100;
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

		  // The query returns id as value and group plus name as label; visibility is passed as 1
		  // rather than widocznosc.
		  WARS("ComboBox",maxLength,numLength,dotLength, "select id as v,grupa||' '||nazwa as k from zallelor_karty_grupy", dropDownStyle, maskEdit, "grupa", "g.id", "gid", 1, "Rodzaj obsługi", foreColor, backColor1, backColor2, gradientStyle,"",equal,lessThen,greaterThen);

		  WARS("TextBox",maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		  WARS("TextBox",maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		  // Passes literal "=" and 0 where the text boxes pass oper and equal.
		  WARS("CheckBox",maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "zapis", "", "", widocznosc, "Zapis do pliku ?", foreColor, backColor1, backColor2, gradientStyle,"=",0,lessThen,greaterThen);
		  ComboRokMc( true );
	}

	
		public override void Init()
		{
			MarginesInit(1, 5, 5, 2);
			Orientacja(true);
			this.Skala(100, 95);
		}


	}
}
