/*
 * Assigns shared report-parameter fields and feeds them, with per-call column names and captions,
 * to four WARS calls (three SQL-backed combo boxes, then one checkbox), and calls ComboRokMc(true)
 * last.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.Sit.kalkulacja
{
	public partial class SITKALKULACJA:ReportBase
	{
		public void A99()
		{
			// The WARS calls below read these fields, so they must be assigned before those calls.
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			widocznosc=3; // ostatnie użycie 1-visible,2-nonvisibleString,3-nonvisibleNumeric
			varName="kon"; // zmienna w sql-u
			fieldName="s.konto"; // pole w bazie danych
			parName="kkk"; // nazwa parametru do wystaiwenia w sql-u
			maxLength=10;
			numLength=10;
			dotLength=0;

			foreColor="0;0;0";
			backColor1="230;232;222";
			backColor2="237;235;224";
			gradientStyle=0;

			oper="";
			equal="";
			lessThen="";
			greaterThen="";

			sel_sit="select id as v, nr_boczny as k,opis as o from zallelor_slurz       order by k";
			// The k column joins code and description with " - ", so kods A1 with opis Pompa gives
			// "A1 - Pompa".
			sel_dzial="select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
			sel_urz="select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";

			WARS("ComboBox", maxLength, numLength, dotLength, sel_sit, dropDownStyle, maskEdit, "su.id", "su.id", "su.id", widocznosc, "SiT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// These two calls pass "C" where the first call passes the empty maskEdit field.
			WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, "C", "grupa_dzial", "su.grupa_dzial", "id_zallelor_karty_grupy", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("ComboBox", maxLength, numLength, dotLength, sel_urz, dropDownStyle, "C", "grupa_urz", "su.grupa_urz", "id_zallelor_karty_grupy", widocznosc, "Grupa urządzeń", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			// The checkbox passes no query and passes 1 directly rather than widocznosc, which
			// holds 3.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_praca", "", "",
				1, "Drukować tylko pracujący sprzet w bm", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			ComboRokMc(true);
		}
	}
}
