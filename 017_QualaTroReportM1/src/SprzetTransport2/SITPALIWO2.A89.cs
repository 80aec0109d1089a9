/*
 * Builds the parameter inputs for a report on equipment and transport. The single method first
 * fills inherited shared settings: lengths, visibility, colours and empty operator strings. It
 * then passes them to WARS once per input: three combo boxes fed by SQL queries, a text box, two
 * month calendars and three currency fields. It finishes with the ComboRokMc and ComboRokMc2
 * calls.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
	public partial class SITPALIWO2: ReportBase
	{
		public void A89()
		{
			// Every WARS call below reads these shared values, so they must be set first; changing
			// one here changes every input that passes it.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "rej";
			fieldName = "rej.rejestr";
			parName = "naz";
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
			// Each query returns v as the stored value and k as the shown text; here k joins
			// rejestr and nazwa with " - ".
			sel_rej = @"select id as v, rejestr||' - '||nazwa as k from zallelor_wagony_grupy";
			// The joins go from unit to equipment, to group, to category; the filter on kat.kods
			// drops any unit whose chain has no matching category, despite the left joins.
			sel_wag = @"select urz.id as v, urz.nr_rejestracyjny as k from zallelor_slurz urz
            					left join  zallelor_slsprz sprz on sprz.id=urz.id_zallelor_slsprz
            					left join  zallelor_slgrsprz grsprz on grsprz.id=sprz.id_zallelor_slgrsprz
            					left join  zallelor_slkatsprz kat on kat.id=grsprz.id_zallelor_slkatsprz
            					where kat.kods='01' order by k";
			// A fixed two-row list where v equals k, so the stored choice is the same as the text
			// shown.
			sel_kontr = @"Select 'WEW' as v, 'WEW' as k union select 'ZEW' as v, 'ZEW' as k";
				WARS("ComboBox", maxLength, numLength, dotLength, sel_rej, dropDownStyle, maskEdit, "wag.id_zallelor_wagony_grupy", "wag.id_zallelor_wagony_grupy", "b_id_zallelor_wagony_grupy", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("ComboBox", maxLength, numLength, dotLength, sel_wag, dropDownStyle, maskEdit, "wag.id_zallelor_slurz", "wag.id_zallelor_slurz", "id_zallelor_slurz", widocznosc, "Nr rerejestracyjny/ewid. pojazdu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("ComboBox", maxLength, numLength, dotLength, sel_kontr, dropDownStyle, maskEdit, "wag.rodz_kontr", "wag.rodz_kontr", "rodz_kontr", widocznosc, "Rodzaj kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nip", "nip", "nip", widocznosc, "NIP kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_od", "d_od", "d_od", widocznosc, "Data od", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_do", "d_do", "d_do", widocznosc, "Data do", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				// The currency inputs pass 10 and 2 in place of numLength and dotLength (10 and
				// 0), which gives them two decimal places.
				WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "ilosc", "ilosc", "ilosc", widocznosc, "Ilość", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "cena_dzien", "cena_dzien", "cena_dzien", widocznosc, "Cena za dzień", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "pr_pabatu", "pr_rabatu", "pr_rabatu", widocznosc, "% rabatu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		       ComboRokMc(true);
		       ComboRokMc2(true, 1);
		}
	}
}
