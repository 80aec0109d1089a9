/*
 * Builds the parameter list for a report whose fixed report-kind options concern balance
 * confirmations. A99 first fills shared fields with default sizes, colours and comparison strings.
 * It then makes a series of WARS calls, each passing a control kind, a parameter name, a caption,
 * colours and a default value, with combo-box option lists given as SQL select text. The shared
 * fields must be assigned before the calls because they are read as arguments, and rokKal and
 * mcKal must already hold values because they are built into the numbering options. Afterwards the
 * interest-related flags and strings are reset and RunAlgor runs ROZSELECT.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda
{
	public partial class SALDAPOTW0 : ReportBase
	{
		public void A99()
		{
			this.d = base.DataNowS("yyyy-MM-dd");
			// These defaults are shared by most WARS calls below, so changing one changes every
			// parameter that passes the field rather than a literal.
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			this.varName = "kon";
			this.fieldName = "aa.konto";
			this.parName = "kkk";
			this.maxLength = 100;
			this.numLength = 10;
			this.dotLength = 0;
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";
			// Each option row has a v column and a k column; here three fixed report kinds, a, b
			// and c, are joined with union.
			this.sel_rodz_rap = "select 'a' as v, 'Nota potwierdzenia sald' as k union select 'b' as v, 'Zestawienie potwierdzeń sald' as k union select 'c' as v, 'Zestawienie potwierdzeń wysyłki sald' as k";
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_rodz_rap, 1, this.maskEdit, "rodz_rap", "", "", 1, "Rodzaj raportu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// Builds two numbering patterns from the text of rokKal and mcKal, each used as both v
			// and k: with rokKal 7 and mcKal 3, the rows are '#/7' and '#/3/7'.
			this.sel_rodz_nr = string.Concat(new object[]
			{
				"select '#/",
				base.ToString(this.rokKal, null),
				"' as v, '#/",
				base.ToString(this.rokKal, null),
				"' as k  union select '#/",
				base.ToString(this.mcKal, null),
				"/",
				base.ToString(this.rokKal, null),
				"' as v, '#/",
				base.ToString(this.mcKal, null),
				"/",
				base.ToString(this.rokKal, null),
				"' as k "
			});
			// The default passed is '#/' plus rokKal, the same text as the first option's v, so
			// the combo starts on the year-only pattern.
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_rodz_nr, 1, this.maskEdit, "rodz_nr", "", "", 1, "Rodzaj numeracji noty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "#/" + base.ToString(this.rokKal, null), this.lessThen, this.greaterThen);
			// The starting number, like the copy count further down, passes a default of 1 where
			// other calls pass the shared equal string.
			this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr", "", "", 1, "Numer początkowy  noty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, 1, this.lessThen, this.greaterThen);
			// Lists only banks whose bank_vat is false or null, since coalesce turns null into
			// false, ordered by the kods caption; rows also carry an o column.
			this.sel_banki = "select id as v, kods as k, opis as o from sl_bank where coalesce(bank_vat,false)=false order by k";
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_banki, 1, this.maskEdit, "id_sl_bank", "", "", this.widocznosc, "Rachunek bankowy", this.foreColor, "190;180;160", "190;180;160", this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// Check boxes take the string "0" as their default; this one and the next text box
			// pass null instead of maskEdit.
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "zapis", "", "", this.widocznosc, "Zrobić zapis do bazy  wezwań (T/N)?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "rokmc_zapis", "", "", this.widocznosc, "Zapis do bazy do  ROK | MC ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "kopia", "", "", 1, "Ilość kopii", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, 1, this.lessThen, this.greaterThen);
			// The issuer list is read from iksys.users, joining osoba and real_name into the
			// caption and ordering by real_name.
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name", 1, null, "osoba", "", "", this.widocznosc, "Osoba wystawiająca ", this.foreColor, "255;119;81", this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "wersja", "", "", this.widocznosc, "Wersja napisów", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "tytul", "", "", this.widocznosc, "Tytuł noty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "Potwierdzenie sald faktur", this.lessThen, this.greaterThen);
			// Both balance parameters pass the literals 3 and 0 in the position where other calls
			// pass widocznosc or 1.
			this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "skonta", "", "", 3, "Saldo konta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "skompen", "", "", 0, "Saldo N i Z kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// These check boxes pass an empty string where other calls pass oper, together with a
			// default of "0".
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "druods", "", "", 1, "Drukować kolumny z odsetkami ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", "0", this.lessThen, this.greaterThen);
			// Envelope formats are two fixed rows cast to text, so both sides of the union have
			// the same column types.
			this.sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_koperty, 1, this.maskEdit, "koperty", "", "", this.widocznosc, "Format koperty z okienkiem", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "odbiorca", "", "", 1, "Drukować nazwy odbiorców ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", "0", this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "dni_zwl", "", "", 1, "Drukować dni zwłoki ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", "0", this.lessThen, this.greaterThen);
			// The interest-related flags and strings are cleared on every run of A99, so values
			// set earlier do not reach the ROZSELECT step.
			this.odset = false;
			this.odsetw = false;
			this.sodsetw = "";
			this.sodsetw1 = "";
			this.sodsetw2 = "";
			this.odset_zw = false;
			// RunAlgor is called last, after every parameter and flag is in place, with the name
			// ROZSELECT and the number 81.
			base.RunAlgor("ROZSELECT", 81);
		}
	}
}
