/*
 * Declares a report's filter and print-option inputs by calling WARS once per input, in order,
 * from A99. A99 first assigns shared settings (lengths, colours, gradient, comparison strings) and
 * passes those same values to most WARS calls. Each input then differs mainly in its control kind,
 * its three name strings, its visibility value and its Polish caption. A query-built list feeds
 * the ComboBox, and ComboRok(true) runs after every WARS call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetMeldunki1
{
	public partial class REJZLEC : ReportBase
	{
		public void A99() {
            // These assignments must come before the WARS calls, which read the values when
            // called; editing one here changes every input that passes it.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
            maxLength = 100;
            numLength = 12;
            dotLength = 2;
            // Each colour is three semicolon-separated numbers, and each call receives backColor1
            // and backColor2 together with gradientStyle.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"o.wersja","o.wersja","o.wersja",widocznosc,"Wersja budżetu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);//wersja filtr

			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","data","data",widocznosc,"Data zlecenia",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Both deadline inputs pass "data" as their second and third name, so they differ from
			// the order-date input only in the first name.
			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"term_real_od","data","data",widocznosc,"Termin rozpoczęcia",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"term_real_do","data","data",widocznosc,"Termin zakończenia",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Each row yields v as the id and k as rok, a space, pozycja, " - ", nazwa. Ordering
			// by rok, wersja, pozycja keeps entries grouped by year.
			sel_ob = "select id as v, rok||' '||pozycja||' - '||nazwa as k from sl_obiekt order by rok,wersja,pozycja";
			// sel_ob takes the argument position where the other calls pass choiceList.
			WARS("ComboBox",maxLength,numLength,dotLength,sel_ob,dropDownStyle,maskEdit,"o.id","o.id","o.id",widocznosc,"Obiekt",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"sub2","sub2","sub2",widocznosc,"Zlecenie",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"sub3","sub3","sub3",widocznosc,"Podzlecenie",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);


			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kwota_b","kwota_b","kwota_b",widocznosc,"Wartość brutto",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kwota_n","kwota_n","kwota_n",widocznosc,"Wartość netto",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kierownik","kierownik","kierownik",widocznosc,"Kierownik",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			// Both CheckBox calls replace the shared defaults: empty second and third names, 1 in
			// place of widocznosc, and "=" with "0" as oper and equal.
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_zakres","","",1,"Drukować przedmiot zamówienia?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_uwagi","","",1,"Drukować uwagi do zleceń?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);


			// Runs only after all inputs have been declared.
			ComboRok(true);

		}
	}
}
