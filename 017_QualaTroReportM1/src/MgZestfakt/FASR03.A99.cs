/*
 * Defines the parameter fields of the FASR03 report in the single method A99. It first fills
 * instance fields with default sizes, colors and filter strings, then registers one entry per
 * filter through a run of WARS calls. Each call reads those fields as arguments, so the defaults
 * must be set before the first call. The entries are text boxes, combo boxes whose choices come
 * from SQL queries, month calendars and Currency fields. The method ends with calls to ComboRokMc
 * and ComboRokMc2.
 */
using QualaTro.Algor;
using System.Data.Common;

namespace QualaTro.Report.M1.MgZestfakt
{
	/// <summary>
	/// Opis podsumowania dla FASR03.
	/// </summary>
	public partial class FASR03 : ReportBase
	{
		/// <summary>
		/// Builds the whole parameter list in one pass, and the WARS calls are made in the order
		/// written. Reordering the lines changes the order in which entries are registered.
		/// </summary>
		public void A99()
		{
			// Every later WARS call passes these values on, so changing one here changes all
			// entries at once. Examples are maxLength 100, numLength 10 and the
			// semicolon-separated color strings. An entry that supplies its own literal in a slot
			// ignores the matching field, as the combo boxes do with their query and "C".
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			// varName, fieldName and parName are set here but are not passed as arguments to any
			// call in this method.
			this.varName = "sli";
			this.fieldName = "indek";
			this.parName = "kkk";
			this.maxLength = 100;
			this.numLength = 10;
			this.dotLength = 0;
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			// oper is empty and reaches WARS only through the four MonthCalendar entries. Every
			// other entry passes a literal empty string in that position instead.
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";
			// After the control kind come the slots filled by the length fields, choiceList,
			// dropDownStyle and maskEdit. Then three names, a visibility number, the label, the
			// color and gradient fields, and finally the oper, equal, lessThen and greaterThen
			// slots.
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "rejestr", "rejestr", "rejestr", 1, "Rejestr sprzedaży", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// In combo boxes the choiceList slot carries a SQL query and the maskEdit slot carries
			// "C". The query aliases the stored value as v and the shown text as k. The PostgreSQL
			// distinct on (wartosc) clause keeps one row per wartosc among rows whose kods is
			// 'RODZFAKT'.
			WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT' ", this.dropDownStyle, "C", "rodzaj", "rodzaj", "rodzaj", 1, "Rodzaj faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select spzap as v, opis as k from mg_spzap", this.dropDownStyle, "C", "spzap", "spzap", "spzap", 1, "Sposób płatności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "magazyn", "magazyn", "magazyn", 1, "Magazyn", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "typdo", "typdo", "typdo", 1, "Typ dowodu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// The label lists the expected values 1, 2 and U, but this method does not check what
			// is typed into the box.
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "opera", "opera", "opera", 1, "Typ 1=przych,zakup, 2=rozchód magaz, U=usługi", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// This is the only entry whose three name arguments differ: "ind", "indek", "ind". The
			// middle one equals the fieldName value set above.
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ind", "indek", "ind", 1, "Indeks", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwa", "nazwa", "nazwa", 1, "Nazwa asortymentu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nip", "nip", "nip", 1, "NIP kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "naz_kon", "naz_kon", "naz_kon", 1, "Skrót kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "naz_odb", "naz_odb", "naz_odb", 1, "Skrót odbiorcy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "naz_dos", "naz_dos", "naz_dos", 1, "Skrót dostawcy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// The four date entries take their visibility number from widocznosc, which is 3. They
			// are the only entries that pass the oper field rather than a literal.
			WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "d_dowodu", "d_dowodu", "d_dowodu", this.widocznosc, "Data faktury   (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "term_p", "term_p", "term_p", this.widocznosc, "Termin płatności (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "d_sprzedazy", "d_sprzedazy", "d_sprzedazy", this.widocznosc, "Data sprzedaży  (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "data", "data", "data", this.widocznosc, "Data dowodu magazynowgo (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_akwiz", "nr_akwiz", "nr_akwiz", 1, "Nr akwizytora", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "naz_akwiz", "naz_akwiz", "naz_akwiz", 1, "Nazwisko akwizytora", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// The Currency entries and the VAT combo pass a literal 3 as the visibility number,
			// the same value the date entries get from widocznosc. The text entries and the other
			// two combos pass 1.
			WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "pr_rabatu", "pr_rabatu", "pr_rabatu", 3, "Procent rabatu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// The same st_vat column is used as both v and k, so the shown text equals the stored
			// value. Rows are sorted by k.
			WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select st_vat as v, st_vat as k from sl_vat order by k", this.dropDownStyle, "C", "st_vat", "st_vat", "st_vat", 3, "Stawka VAT", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_faktury", "nr_faktury", "nr_faktury", 3, "Nr faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "numer", "numer", "numer", 3, "Nr dowodu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// These run only after every WARS entry above has been registered. ComboRokMc2
			// receives an extra argument 1 besides the flag true.
			this.ComboRokMc(true);
			this.ComboRokMc2(true, 1);
		}
	}
}
