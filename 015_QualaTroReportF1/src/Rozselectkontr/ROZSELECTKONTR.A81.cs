/*
 * Extends the partial ROZSELECTKONTR report class, which derives from ReportBase, with the method
 * A81. A81 makes a fixed, unbranched sequence of WARS calls on the report instance, one call per
 * input field. Each call passes a control kind string ("ComboBox", "TextBox", "MonthCalendar" or
 * "Currency"), an option source, a field name such as a_b or konto, a label text and a default
 * value. The calls also pass shared class members for length, colour and comparison settings, so
 * changing one of those members affects every field at once.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Rozselectkontr
{
    /// <summary>
    /// Klasa definiująca źródło raportu jako dodatek do klasy ReportBase.
    /// </summary>
    public partial class ROZSELECTKONTR : ReportBase
    {
                                 
        /// <summary>
        /// Takes no arguments and returns nothing, so all of its effect comes through the WARS
        /// calls, which always receive this as the first argument. The integer just before the
        /// label is 1 for the combo boxes, widocznosc for the text boxes, 3 for the calendars, and
        /// 2 for the currency fields except saldo_fak, which passes 1.
        /// </summary>
        public  void A81()
        {
			// The option source is an SQL union of constant rows with columns v, k and o. The
			// trailing order by o keeps the rows in the sequence B, A, B+A, because a union alone
			// does not guarantee row order. The default passed, "B bieżące", is the k text of the
			// first row, not its v value 'B'.
			WARS(this, "ComboBox", maxLength, numLength, dotLength,
	"select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o",
				1, maskEdit, "a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,"B bieżące",lessThen,greaterThen);

			// Follows the same pattern with two rows, N then Z, ordered by o values 1 and 2. The
			// default is again the k text of the first row.
			WARS(this, "ComboBox", maxLength, numLength, dotLength,
				"select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ",
				1, maskEdit, "n_z", "", "", 1, "N należności, Z zobowiązania",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,"N należności",lessThen,greaterThen);

			// Uses three constant rows, K, P and I, kept in that order by o values 1 to 3. The
			// default is the k text of the K row.
			WARS(this, "ComboBox", maxLength, numLength, dotLength,
				"select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'I' as v, 'I-Pozostałe' as k,3 as o order by o ",
				1, maskEdit, "kpi", "", "", 1, "K kontrahent,P pracownik ,I pozostałe",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,"K kontrahent",lessThen,greaterThen);

			// This query has numeric v values, no o column and no order clause. The default "1"
			// equals the k text of the first row.
			WARS(this, "ComboBox", maxLength, numLength, dotLength,
						"select 1 as v, '1' as k union select 2 as v, '2' as k ",
						1, maskEdit, "f12", "", "", 1, "1-Nierozliczone, 2-rozliczone",
						foreColor,backColor1,backColor2,gradientStyle,
						oper,"1",lessThen,greaterThen);

			// Unlike the earlier combo boxes, this call passes the equal member in the default
			// slot instead of a literal string.
			WARS(this, "ComboBox", maxLength, numLength, dotLength,
				"select 'B' as v, 'B' as k union select 'T' as v, 'T' as k ",
				1, maskEdit, "bwf", "", "", 1, "Sprawdzić wystąpienie faktury B-Brak, T-faktury ",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
				
			// This is the first call that passes the shared choiceList and dropDownStyle instead
			// of an inline query, and it passes null in the maskEdit slot. Every later TextBox
			// call follows the same pattern.
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "rok_mc", "", "", widocznosc, "Uwzględnić rozrachunki do ROK | MC ",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);

			// Calendar fields pass 3 where other kinds pass dropDownStyle. This field uses d as
			// its default, while the other four calendar fields pass equal.
			WARS(this, "MonthCalendar", maxLength, numLength, dotLength,
				choiceList, 3, maskEdit, "dzien", "", "", 3, "Raport na dzień",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,d,lessThen,greaterThen);

			WARS(this, "MonthCalendar", maxLength, numLength, dotLength,
			choiceList, 3, maskEdit, "d_raportu", "", "", 3, "Data raportu",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			
			WARS(this, "MonthCalendar", maxLength, numLength, dotLength,
				choiceList, 3, maskEdit, "d_fak", "", "", 3, "Data faktury",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			
			WARS(this, "MonthCalendar", maxLength, numLength, dotLength,
				choiceList, 3, maskEdit, "d_zap", "", "", 3, "Data zapłaty",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			
			WARS(this, "MonthCalendar", maxLength, numLength, dotLength,
				choiceList, 3, maskEdit, "d_ter", "", "", 3, "Termin płatności",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			
			// Currency fields keep the shared maskEdit, unlike TextBox fields, which pass null in
			// that slot.
			WARS(this, "Currency", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, maskEdit, "r_kalf", "", "", 2, "Rok wystawienia faktury",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			
			WARS(this, "Currency", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, maskEdit, "m_kalf", "", "", 2, "M-c wystawienia faktury",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			
			WARS(this, "Currency", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, maskEdit, "r_kalz", "", "", 2, "Rok dokonania zapłaty",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			
			WARS(this, "Currency", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, maskEdit, "m_kalz", "", "", 2, "M-c dokonania zapłaty",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);

			// This is the only call that overrides the shared numLength and dotLength, passing 10
			// and 2 in their place.
			WARS(this, "Currency", maxLength, 10, 2,
				choiceList, dropDownStyle, maskEdit, "saldo_fak", "", "", 1, "Minimalne saldo faktury",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);

			// From here on, TextBox calls repeat the field name in the two string slots that
			// earlier calls leave empty. For example, this call passes konto, konto, konto.
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "konto", "konto", "konto", widocznosc, "Konto księgowe",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "nr_dowodu", "nr_dowodu", "nr_dowodu", widocznosc,"Numer faktury",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);

			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "w_par", "w_par", "w_par", widocznosc,"Wyr.parowania/numer faktury",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);

			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "opis", "opis", "opis", widocznosc, "Opis",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);

			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "sd", "sd", "sd", widocznosc, "Rejestr sd",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "nr_zlece", "nr_zlece", "nr_zlece", widocznosc, "Zlecenie",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "nr_akwiz", "nr_akwiz", "nr_akwiz", widocznosc, "Akwizytor",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "nip", "nip", "nip", widocznosc, "NIP",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "naz_kon", "naz_kon", "naz_kon", widocznosc, "Skrót kontrahenta",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "miejsce_kon", "miejsce_kon", "miejsce_kon", widocznosc, "Miejscowość kontrahenta",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "kat_priorytet", "kat_priorytet", "kat_priorytet", widocznosc, "Priorytet",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "kod", "kod", "kod", widocznosc, "Kod pocztowy kontrahenta",
				foreColor,backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
			// The argument list shifts here. The string "250;120;0" sits in the position where
			// other calls pass foreColor, and foreColor itself is not passed. The label moves to
			// the next line, but its position in the list is unchanged.
			WARS(this, "TextBox", maxLength, numLength, dotLength,
				choiceList, dropDownStyle, null, "nr_kon_pr_zl", "nr_kon_pr_zl", "nr_kon_pr_zl", widocznosc,
				"Nr kontrahenta / pracownika", "250;120;0",
				backColor1,backColor2,gradientStyle,
				oper,equal,lessThen,greaterThen);
        }
    }
}
