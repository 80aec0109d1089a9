/*
 * Builds a report's filter setup: A99 assigns shared display and layout fields, prepares four
 * lookup queries and opens each through SqlSetCommand and SqlOpenQuery, then calls WARS once per
 * filter field. Three of these are TextBox fields and four are ComboBox fields fed by the lookup
 * queries. The routine ends with ComboRokMc(true) and sets selekcja.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc {
	public partial class BZMCEW : ReportBase {
		public void A99() {
			// Every WARS call below reads these fields, so they must be assigned before the first
			// call.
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

			// Each lookup query aliases its columns as v, the stored value, and k, the display
			// text, and sorts by k.
			sel_kategoria = @"select wartosc as v, opis as k from iksys.sl_literalny
            				where kods='KATEGORIA' order by k
            				";
			SqlSetCommand(sel_kategoria);
			SqlOpenQuery();

			sel_gr_stan = @"select poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl
            				JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
                               order by k
            				";
			SqlSetCommand(sel_gr_stan);
			SqlOpenQuery();

			// The coalesce keeps a null opis from turning the whole k label null; the result is
			// then the code followed by two spaces.
			sel_dzial = @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k
            			 from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
                            order by k
            				";
			SqlSetCommand(sel_dzial);
			SqlOpenQuery();

			sel_nazwa_stan = @"select kod as v,kod||' '||nazwa as k from ka_stanowiska order by k";
			SqlSetCommand(sel_nazwa_stan);
			SqlOpenQuery();

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
			     "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2,
			     gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
			     "imie", "imie", "imie", widocznosc, "Imie", foreColor, backColor1, backColor2,
			     gradientStyle, oper, equal, lessThen, greaterThen);

			// ComboBox calls pass the lookup query where TextBox calls pass choiceList, and pass
			// "C" instead of maskEdit.
			WARS("ComboBox", maxLength, numLength, dotLength, sel_kategoria, dropDownStyle, "C",
			     "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2,
			     gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("ComboBox", maxLength, numLength, dotLength, sel_gr_stan, dropDownStyle, "C",
			     "gr_stan", "gr_stan", "gr_stan", widocznosc, "Grupa stanowiskowa", foreColor, backColor1, backColor2,
			     gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, "C",
			     "dzial", "dzial", "dzial", widocznosc, "Dział", foreColor, backColor1, backColor2,
			     gradientStyle, oper, equal, lessThen, greaterThen);

			// Here the third name argument is "nazwa stanowiska" with a space, unlike the
			// underscored first two.
			WARS("ComboBox", maxLength, numLength, dotLength, sel_nazwa_stan, dropDownStyle, "C",
			     "nazwa_stanowiska", "nazwa_stanowiska", "nazwa stanowiska", widocznosc, "Kod i nazwa stanowiska", foreColor, backColor1, backColor2,
			     gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
			     "nr_prac", "nr_prac", "nr_prac", widocznosc, "Nr pracownika", foreColor, backColor1, backColor2,
			     gradientStyle, oper, equal, lessThen, greaterThen);
			// This runs only after all seven WARS calls, just before selekcja is set to true.
			ComboRokMc(true);
			selekcja = true;
		}
	}
}
