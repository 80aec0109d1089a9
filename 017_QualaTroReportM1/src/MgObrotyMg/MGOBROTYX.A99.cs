/*
 * Declares the input parameters of a report. A99 first loads shared default settings into instance
 * fields, then calls WARS once per parameter, passing those fields along with the parameter's own
 * control type, identifier, field expression, parameter name, visibility and caption. The
 * parameters are registered in this order: fifteen numbered print check boxes, two text boxes that
 * take column numbers for sums, five check boxes for quantity and value columns, and eleven filter
 * text boxes tied to field expressions. After all 33 calls, ComboRokMc and ComboRokMc2 are each
 * called with true.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgObrotyMg
{
	public partial class MGOBROTYX : ReportBase
	{
		/// <summary>
		/// Registers parameters in a fixed call order. The print captions carry hard-coded numbers
		/// 1 to 15 that follow this order, so inserting or removing a check box means renumbering
		/// the captions after it by hand.
		/// </summary>
		public void A99()
		{
			// These fields are read as arguments by the WARS calls below, so they must be assigned
			// before the first call. Changing one here alters every parameter that passes the
			// field rather than a literal.
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			// Visibility 3 reaches every call that passes this.widocznosc. The nip, skrot,
			// nr_seryjny and nr_boczny text boxes pass the literal 1 instead.
			this.widocznosc = 3;
			// None of the calls below pass varName, fieldName or parName. Each call supplies its
			// own identifier, field expression and parameter name as literals.
			this.varName = "kon";
			this.fieldName = "s.konto";
			this.parName = "kkk";
			// All 33 calls share these lengths. A parameter that needs a different value would
			// have to pass its own literal, the way four text boxes do for visibility.
			this.maxLength = 100;
			this.numLength = 10;
			this.dotLength = 0;
			// Each colour is a string of three semicolon-separated numbers. Every call passes
			// these same three strings and gradient style 0.
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			// All four comparison settings start empty. Check boxes pass a literal empty string
			// where text boxes pass this.equal, so the two groups differ only if equal is given a
			// value here.
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";
			// Print check boxes give only an identifier and a caption. Their field expression and
			// parameter name are empty strings, unlike the filter text boxes further down.
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_rokmc", "", "", this.widocznosc, "Drukować  1: Rok i Mc ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_kontrah_nip", "", "", this.widocznosc, "Drukować  2: NIP kontrahenta ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_kontrah_skrot", "", "", this.widocznosc, "Drukować  3: Skrót kontrahenta ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_rejestr", "", "", this.widocznosc, "Drukować  4: Rejestry faktur ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_magazyn", "", "", this.widocznosc, "Drukować  5: Magazyn ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_typdo", "", "", this.widocznosc, "Drukować  6: Dowód ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_indeks", "", "", this.widocznosc, "Drukować  7: Indeks ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_nazwa", "", "", this.widocznosc, "Drukować  8: Nazwa asortymentu ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_nr_seryjny", "", "", this.widocznosc, "Drukować  9: Nr seryjny ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_d_waznosci", "", "", this.widocznosc, "Drukować 10: Data ważności ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_konto", "", "", this.widocznosc, "Drukować 11: Konto ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_pkwiu", "", "", this.widocznosc, "Drukować 12: PKWiU ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_nr_faktury", "", "", this.widocznosc, "Drukować 13: Nr faktury ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_numer", "", "", this.widocznosc, "Drukować 14: Nr dowodu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_nr_boczny", "", "", this.widocznosc, "Drukować 15: Nr boczny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			// Per their captions, the two sum text boxes take column numbers, for example 2 for
			// the additional sum or 7,9 for the main sum. Like the check boxes, they have no field
			// expression or parameter name.
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "kumul1", "", "", this.widocznosc, ">>   Suma dodatkowa: n-ry kolumn (np. 2  ) ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "kumul2", "", "", this.widocznosc, ">>>> Suma główna   : n-ry kolumn (np. 7,9) ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_ilosc", "", "", this.widocznosc, "Drukować : Ilość", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			// is_wart_sprz and is_wart_kosz pass the integer 1 in the slot where the other check
			// boxes pass an empty string, so WARS must accept a non-string value there. This
			// argument is the only difference between these two calls and those for is_wart_zysk
			// and is_wart_marza.
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_wart_sprz", "", "", this.widocznosc, "Drukować : Wartość sprzedaży ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, 1, this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_wart_kosz", "", "", this.widocznosc, "Drukować : Wartość kosztów ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, 1, this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_wart_zysk", "", "", this.widocznosc, "Drukować : Zysk=W.sprzedaży-W.kosztów ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "is_wart_marza", "", "", this.widocznosc, "Drukować : Marże ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "", this.lessThen, this.greaterThen);
			// Filter text boxes supply a field expression and a parameter name. nip and skrot pass
			// visibility 1 and a literal empty oper, which equals this.oper as set above.
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nip", "kon.nip", "nip", 1, "NIP kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "skrot", "skrot", "skrot", 1, "Skrót kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "rejestr", "rejestr", "rejesr", this.widocznosc, "Rejestr", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "magazyn", "magazyn", "magazyn", this.widocznosc, "Magazyn", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "typdo", "typdo", "typdo", this.widocznosc, "Typ dowodu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "indek", "indek", "indek", this.widocznosc, "Indeks", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// Field expressions may carry a table alias, as sl.nazwa, kon.nip and p.pkwiu do, so
			// they read as query column references rather than bare names.
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwa", "sl.nazwa", "nazwa", this.widocznosc, "Nazwa asortymentu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// COALESCE returns p.konto when it is not null and otherwise d.konto. For a row where
			// p.konto is null, the expression therefore yields d.konto.
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "konto", "coalesce(p.konto,d.konto)", "konto", this.widocznosc, "Konto", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "pkwiu", "p.pkwiu", "pkwiu", this.widocznosc, "PKWiU", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// nr_seryjny and nr_boczny pass visibility 1, like nip and skrot, but keep this.oper
			// and this.equal as the other filters do.
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_seryjny", "nr_seryjny", "nr_seryjny", 1, "Nr seryjny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_boczny", "nr_boczny", "nr_boczny", 1, "Nr boczny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// Both year-and-month combos are set up only after all 33 WARS calls, each with the
			// argument true.
			this.ComboRokMc(true);
			this.ComboRokMc2(true);
		}
	}
}
