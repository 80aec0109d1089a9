/*
 * A99 sets up this report's parameter inputs on the current instance. It first loads the shared
 * style and format fields, then calls WARS thirty-three times, once per input. Each call passes a
 * control kind, the field values of that moment, an optional SQL list query, a variable name, a
 * caption, a visibility number and a value for the slot that otherwise gets this.equal. It ends by
 * clearing the fields for interest output. The fields are read at each call, so any field a later
 * call relies on must be assigned before that call.
 */
namespace QualaTro.Report.F1.RozRankingi
{
	public partial class ROZLISTYRANK : QualaTro.Algor.ReportBase
	{
		public void A99()
		{
			this.d = this.DataNowS("yyyy-MM-dd");
			this.d = this.DataNowD();
			// These fields act as defaults for the calls below: empty choiceList, dropDownStyle 0,
			// empty maskEdit and visibility 3 are passed unless a call supplies its own literal.
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			this.varName = "kon";
			this.fieldName = "aa.konto";
			this.parName = "kkk";
			// maxLength 1000 goes to every call, while numLength 10 and dotLength 0 go to all
			// entries except the four at the end, which pass 10 and 2 as literals.
			this.maxLength = 1000;
			this.numLength = 10;
			this.dotLength = 0;
			// Colours are semicolon-separated RGB triples: black text and two light backgrounds,
			// with gradientStyle 0 passed to every call.
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			// The four comparison fields are empty strings, so entries that pass them get no
			// preset operator, value or bounds.
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";
			// The query's four rows pair the numbers 1 to 4 with captions for the report's
			// rankings. Row 1's caption is the preset given to "srt" on the next line.
			this.st = @"select 1 as v, 'Największe obroty' as k union
                  select 2 as v, 'Najwięksi dłużnicy' as k union
                  select 3 as v, 'Największe przeterminowane zadłużenie' as k union
                  select 4 as v, 'Największe odsetki' as k
            		";
			// "srt" is the only call that takes its list from this.st. Its preset is written as
			// the caption text of row 1 rather than its numeric value v.
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, this.st, 1, null, "srt", "", "", this.widocznosc, "Rodzaj wydruku", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "Największe obroty", this.lessThen, this.greaterThen);
			// This is the only call that passes "=" in the operator slot. Its value "0" goes with
			// it.
			this.WARS(this, "CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "syntet", "", "", 0, "Drukować analitycznie ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
			// Each list query carries an ordering column o and ends with "order by o". This keeps
			// B, A, B+A in that order no matter how UNION returns the rows.
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o", 1, this.maskEdit, "a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "B bieżące", this.lessThen, this.greaterThen);
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ", 1, this.maskEdit, "n_z", "", "", 1, "N należności, Z zobowiązania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "N należności", this.lessThen, this.greaterThen);
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'I' as v, 'I-Pozostałe' as k,3 as o order by o ", 1, this.maskEdit, "kpi", "", "", 1, "K kontrahent,P pracownik ,I pozostałe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "K kontrahent", this.lessThen, this.greaterThen);
			// Unlike the letter lists, this query returns numeric v values 1 and 2 with text
			// captions, and gives no preset.
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select 1 as v, '1' as k union select 2 as v, '2' as k ", 1, this.maskEdit, "f12", "", "", 1, "1-Nierozliczone, 2-rozliczone", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'B' as v, 'B' as k union select 'T' as v, 'T' as k ", 1, this.maskEdit, "bwf", "", "", 1, "Sprawdzić wystąpienie faktury B-Brak, T-faktury ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// "rok_mc" is a free TextBox with mask null and visibility 3. Its caption asks for a
			// year and month, but the input has no format mask.
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "rok_mc", "", "", this.widocznosc, "Uwzględnić rozrachunki do ROK | MC ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// Both sort lists offer the strings '1' and '2'. Only "sortg2" gets a preset, "2", and
			// it uses visibility 0 where "sortf2" uses 1.
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, this.maskEdit, "sortg2", "", "", 0, "Sort główny  1 konto,     2-nazwa  ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "2", this.lessThen, this.greaterThen);
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, this.maskEdit, "sortf2", "", "", 1, "Sort faktury 1 termin pł. 2- mc obl", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// The four calendars pass 3 in the dropDownStyle slot and use visibility 3. Only
			// "dzien" gets a preset, this.d.
			this.WARS(this, "MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "dzien", "", "", 3, "Raport na dzień", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.d, this.lessThen, this.greaterThen);
			this.WARS(this, "MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "d_fak", "", "", 3, "Data faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "d_zap", "", "", 3, "Data zapłaty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "d_ter", "", "", 3, "Termin płatności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// These four year and month entries use the Currency kind with numLength 10 and
			// dotLength 0, and visibility 2, which no other entry uses.
			this.WARS(this, "Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "r_kalf", "", "", 2, "Rok wystawienia faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "m_kalf", "", "", 2, "M-c wystawienia faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "r_kalz", "", "", 2, "Rok dokonania zapłaty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "m_kalz", "", "", 2, "M-c dokonania zapłaty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// This entry and those for nr_dowodu, nip, naz_kon and miejsce_kon are the five that
			// repeat the variable name in the two slots after it. Every other call leaves those
			// slots empty.
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "konto", "konto", "konto", this.widocznosc, "Konto księgowe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nr_dowodu", "nr_dowodu", "nr_dowodu", this.widocznosc, "Numer faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// The next four text filters use visibility 1 instead of this.widocznosc.
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "opis", "", "", 1, "Opis na fakturze", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "sd", "", "", 1, "Rejestr sd", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nr_zlece", "", "", 1, "Zlecenie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nr_akwiz", "", "", 1, "Akwizytor", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nip", "nip", "nip", this.widocznosc, "NIP", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "naz_kon", "naz_kon", "naz_kon", this.widocznosc, "Skrót kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "miejsce_kon", "miejsce_kon", "miejsce_kon", this.widocznosc, "Miejscowość kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// The choice between A and Z has no preset value.
			this.WARS(this, "ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'A' as v, 'A' as k union select 'Z' as v, 'Z' as k", 1, this.maskEdit, "zl_ak", "", "", 1, "Drukować :  A akwizytor Z zlecenie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "odset", "", "", 0, "Drukować kolumny z odsetkami ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "1", this.lessThen, this.greaterThen);
			// These four amount entries pass 10 and 2 for the length slots as literals, so they
			// are the only ones with a nonzero dotLength. All four use visibility 0.
			this.WARS(this, "Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "sodset", "", "", 0, "Suma odsetek", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "saldo_fak", "", "", 0, "Saldo faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "skonta", "", "", 0, "Saldo konta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS(this, "Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "skompen", "", "", 0, "Saldo N i Z kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// Once every input is registered, the interest-related flag and string fields are set
			// to false and empty. Each call to A99 resets them, whatever an earlier run left
			// there.
			this.odsetw = false;
			this.sodsetw = "";
			this.sodsetw1 = "";
			this.sodsetw2 = "";
			this.sodset_zw = false;
		}
	}
}
