/*
 * Assigns a set of shared control settings on the report object, then registers eleven entries
 * through WARS and finally calls ComboRokMc(true). Each entry names a control type (TextBox,
 * ComboBox, Currency or CheckBox), a column expression and a display label. The WARS calls read
 * the settings assigned at the top of A99, so those assignments must come first.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.N1.NaStany
{
	public partial class NASTAN : ReportBase
	{
		public void A99()
		{
			// These are instance fields rather than locals, and every WARS call below passes
			// several of them on, so a value set here applies to each entry unless that call
			// substitutes its own literal.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 14;
			numLength = 10;
			dotLength = 0;
			// Colours are given as three semicolon-separated components.
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";

			// Each call repeats its column expression in three consecutive arguments, followed by
			// 1 and the label text.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rejestr", "rejestr", "rejestr", 1, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek", "indek", "indek", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "poz.kod_kreskowy", "poz.kod_kreskowy", "poz.kod_kreskowy", 1, "Kod kreskowy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "poz.nazwa", "poz.nazwa", "poz.nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// For ComboBox entries a SQL query takes the place of choiceList and "C" that of
			// maskEdit; the query returns columns v and k, plus an extra column o here.
			WARS("ComboBox", maxLength, numLength, dotLength, "select id as v, grupa as k, opis as o from na_grupy order by k", dropDownStyle, "C", "slin.id_na_grupy", "slin.id_na_grupy", "slin.id_na_grupy", 1, "Grupa", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// Both v and k come from the same jmiar column, so the stored value and the listed key
			// are identical.
			WARS("ComboBox", maxLength, numLength, dotLength, "select jmiar as v, jmiar as k from na_jmiar order by k", dropDownStyle, "C", "jmiar", "jmiar", "jmiar", 1, "Jednostka miary", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "cena", "cena", "cena", 1, "Cena", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "poz.stan_m", "poz.stan_m", "poz.stan_m", 1, "Stan narzędziowni", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "poz.stan_o", "poz.stan_o", "poz.stan_o", 1, "Stan wypożyczeń", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "poz.stan_d", "poz.stan_d", "poz.stan_d", 1, "Ilość dostępna", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// Unlike the other entries, this CheckBox passes empty strings for the second and
			// third column arguments and for equal, so it names only "zerowe".
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zerowe", "", "", 1, "Indeksy z zerowym stanem", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);


			// Runs only after all eleven entries have been registered.
			ComboRokMc(true);
		}
	}
}
