/*
 * Builds a report's list of input fields in one method, A99. It first assigns shared default
 * values to inherited fields and then passes them, call after call, to WARS along with settings
 * for each field. Each WARS call names a control kind, a qualified column such as poz.k_netto or
 * kontr.nip, two identifiers and a caption. Combo-box calls also carry a SQL query that yields
 * value and label columns. The defaults live in fields rather than locals, so changing one of them
 * before the calls reaches every call that reads it. ComboRokMc, ComboRokMc2 and the assignment to
 * x run only after the whole field list has been passed.
 */
namespace QualaTro.Report.F1.Zakup
{
	public partial class RAPORTA10 : Algor.ReportBase
	{
		public void A99()
		{
			checked
			{
				// These assignments must come before the WARS calls, because those calls read the
				// fields at call time. For example, widocznosc set to 3 and maxLength set to 100
				// are the values passed by all nineteen calls below.
				this.choiceList = "";
				this.dropDownStyle = 0;
				this.maskEdit = "";
				this.widocznosc = 3;
				this.varName = "kon";
				this.fieldName = "kontr.nip";
				this.parName = "nip";
				this.maxLength = 100;
				this.numLength = 10;
				this.dotLength = 0;
				// The colour strings hold three semicolon-separated components and go unchanged to
				// every call, so editing them here restyles every field at once.
				this.foreColor = "0;0;0";
				this.backColor1 = "230;232;222";
				this.backColor2 = "237;235;224";
				this.gradientStyle = 0;
				this.oper = "";
				this.equal = "";
				this.lessThen = "";
				this.greaterThen = "";
				// The query returns each dictionary entry's kods as the value v, and "kods - opis"
				// as both k and o. Because opis is wrapped in coalesce, a missing description
				// gives a label such as "A1 - " rather than a null label. The where clause limits
				// rows to the dictionary whose own kods is KATPRIOR. The embedded line breaks and
				// tabs are only whitespace inside the SQL text.
				this.sel_kontr_kat = "select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k,p.kods||' - '||coalesce(p.opis,'')  as o from firma_slownik s\r\n            \t\t\t\tleft join firma_slownik_poz p on s.id=p.id_firma_slownik\r\n            \t\t\t\twhere s.kods='KATPRIOR' order by p.kods";
				// The first argument picks the control kind. The invoice position number uses the
				// defaults numLength 10 and dotLength 0, unlike the amount fields further down.
				this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "lp_fak", "poz.lp_fak", "naz", this.widocznosc, "Lp. faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				// This call passes 3 in the dropDownStyle slot, where every other call passes the
				// field value 0.
				this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "d_wplywu", "poz.d_wplywu", "d_wplywu", this.widocznosc, "Data wpływu faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nip", "kontr.nip", "nip", this.widocznosc, "NIP", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "skrot", "kontr.skrot", "skrot", this.widocznosc, "Skrót kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_kon", "kontr.nr_kontr", "nr_kon", this.widocznosc, "Numer kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				// This call passes the sel_kontr_kat query as the choice list and "C" in the mask
				// slot, where other calls pass an empty string. Its first and third identifiers
				// differ only by an a/b prefix, a pattern shared by most combo and date calls,
				// while most text and amount calls repeat one identifier.
				this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_kontr_kat, this.dropDownStyle, "C", "a_kat", "kontr.kat_priorytet", "b_kat", this.widocznosc, "Kategoria kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "d_fak", "poz.d_dowodu", "d_fak", this.widocznosc, "Data faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "aterm_p", "poz.term_p", "bterm_p", this.widocznosc, "Termin płatności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ad_vat", "poz.d_vat", "bd_vat", this.widocznosc, "Data VAT-u", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ad_ksieg", "poz.d_ksieg", "bd_ksieg", this.widocznosc, "Data księgowania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_fak", "poz.nr_dowodu", "nr_fak", this.widocznosc, "Numer faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select id as v,spzap||' - '||opis as k from mg_spzap", this.dropDownStyle, this.maskEdit, "a_id_mg_spzap", "poz.id_mg_spzap", "b_id_mg_spzap", this.widocznosc, "Sposób płatności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "k_netto", "poz.k_netto", "k_netto", this.widocznosc, "Kwota netto", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "k_vat", "poz.k_vat", "k_vat", this.widocznosc, "Kwota VAT", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "kwota", "poz.kwota", "kwota", this.widocznosc, "Kwota", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				// The union builds two fixed rows, F/Faktura and K/Korekta, without reading any
				// table.
				this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'F' as v,'Faktura' as k union select 'K' as v, 'Korekta' as k", this.dropDownStyle, this.maskEdit, "akorekta", "poz.korekta", "bkorekta", this.widocznosc, "Faktura korekta/zwykła", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select nazwa as v,nazwa as k from ks_opis", this.dropDownStyle, this.maskEdit, "aopis", "poz.opis", "bopis", this.widocznosc, "Opis", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				// Registers whose code is ??? are left out of the list, and the rest are sorted by
				// register code.
				this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select id as v,rejestr||'-'||nazwa as k from ks_rejestry  where rejestr<>'???' order by  rejestr", this.dropDownStyle, this.maskEdit, "aid_ks_rejestry", "poz.id_ks_rejestry", "bid_ks_rejestry", this.widocznosc, "Rejestr", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select id as v,nr_zlece||'-'||opis as k from sl_zlece", this.dropDownStyle, this.maskEdit, "aid_sl_zlece", "poz.id_sl_zlece", "bid_sl_zlec", this.widocznosc, "Zlecenie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				// These calls run after all nineteen WARS calls, so any fields they add follow the
				// ones registered above.
				this.ComboRokMc(true);
				this.ComboRokMc2(true, 1);
				this.x = 1;
			}
		}

	}
}
