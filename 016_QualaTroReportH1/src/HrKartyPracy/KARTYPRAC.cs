/*
 * Sets default field values on a KARTYPRAC report, then makes five WARS calls that pass those
 * shared values together with a control type, names and a Polish caption for each, and finally
 * calls ComboRokMc.
 */
namespace QualaTro.Report.H1.HrKartyPracy
{
	public partial class KARTYPRAC : QualaTro.Algor.ReportBase
	{

		public void A99()
		{
			// These inherited fields are shared defaults; every WARS call below reads them, so
			// changing one affects all five calls.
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

			// Only this call replaces choiceList, passing an SQL query over ka_oddzial that
			// returns id aliased v and opis aliased k.
			this.WARS("ComboBox",maxLength, numLength, dotLength, "select id as v,opis as k from ka_oddzial", dropDownStyle, maskEdit, "id_ka_oddzial", "k.id_ka_oddzial","id_ka_oddzial", widocznosc, "Oddział", foreColor, backColor1, backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
			this.WARS("TextBox",maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko","nazwisko","nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
			this.WARS("TextBox",maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie","imie","imie", widocznosc, "Imię", foreColor, backColor1, backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
			this.WARS("TextBox",maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "k.konto","k.konto","k.konto", widocznosc, "Zlecenie", foreColor, backColor1, backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
			// The checkbox passes empty strings for both names after "analit", unlike the other
			// calls.
			this.WARS("CheckBox",maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", widocznosc, "Drukować analitycznie", foreColor, backColor1, backColor2,gradientStyle, oper, equal, lessThen, greaterThen);

			ComboRokMc(true);
		}
	}
}
