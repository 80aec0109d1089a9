/*
 * Builds the parameter form for a report on fixed-asset records. Shared control settings go into
 * instance fields first, and then a series of WARS calls each registers one input control. Each
 * call gives the control type, an optional SQL choice list, a control name, a column expression, a
 * parameter name, a label, and an optional operator and preset value. Some text-box controls are
 * added only for three company codes. ComboRokMc(true) runs last, after all the controls are
 * registered.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class STKONTA : ReportBase
	{
		public void A99()
		{
			// Takes the current date as an eight-character yyyyMMdd string, so fixed character
			// positions can be sliced from it.
			this.d = base.DataNowS("yyyyMMdd");
			// Keeps the first four characters of that string, which is the year part.
			this.dd = this.d.Substring(0, 4);
			// Defaults shared by most of the WARS calls below; changing one of these fields
			// changes every control that passes the field rather than a literal.
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			this.varName = "kon";
			this.fieldName = "s.konto";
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
			// The choice list is a two-row union query in which value v and display text k are the
			// same letter, so the combo offers only B and P. The preset value is B, and the sixth
			// argument is the literal 1 instead of dropDownStyle. The column expression is empty,
			// so this control names no column.
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'B' as v, 'B' as k union select 'P' as v, 'P' as k", 1, this.maskEdit, "typ", "", "", this.widocznosc, "Typ amortyzacji", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "B", this.lessThen, this.greaterThen);
			// The checkbox has no column expression, and its preset value is the integer 1,
			// whereas the later checkboxes pass the string "0".
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "an", "", "", 1, "Drukować analitycznie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 1, this.lessThen, this.greaterThen);
			// Text boxes pair a control name with a column expression, qualified by a table alias
			// where the query needs one, and with a separate parameter name.
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "konto", "k.konto", "konto", this.widocznosc, "Konto kosztowe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "anrinw", "e.nrinw", "bnrinw", this.widocznosc, "Numer inwentarzowy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "anazwa", "nazwa", "bnazwa", this.widocznosc, "Nazwa ŚT", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// The || operator concatenates strings in SQL, so each entry shows the code followed
			// by its description while the selected value stays the bare code from v.
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select kods as v,kods||' '||opis as k from st_rodzs", this.dropDownStyle, this.maskEdit, "rkods", "r.kods", "rkods", 3, "S-ŚT, W-Wyposaż. N-WNiP", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "grupa", "grupa", "grupa", this.widocznosc, "Grupa", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_fabryczny", "nr_fabryczny", "nr_fabryczny", this.widocznosc, "Numer fabryczny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// Unlike the other checkboxes, this one passes 3 in the dropDownStyle position and
			// filters its column with "=" against "0".
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "pozabil", "e.pozabil", "", 1, "Ewidencja pozabilansowa ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
			// Wrapping the column in coalesce with a far-future date lets records with no
			// liquidation date pass the ">=" comparison against rok. Without it, a null date would
			// make the comparison yield null, and such rows would drop out of the filter.
			this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "b_datli", "coalesce(b_datli,'2099-12-31')", "b_datli", 1, "Data likwidacji ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, ">=", this.rok, this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "zero", "", "", 1, "Drukuj zerowe ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
			// "distinct on (opis)" is PostgreSQL syntax that keeps one row per description, so a
			// description shared by several codes appears once. The mask argument is "C" for this
			// combo and for the two that follow.
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select distinct on (opis) opis as v,opis||' '||kods as k from st_osoba order by v", this.dropDownStyle, "C", "aosoba", "osoba.opis", "bosoba", 3, "Osoba odpowiedzialna", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_miejsce order by v", this.dropDownStyle, "C", "amiejsce", "miejsce.opis", "bmiejsce", 3, "Miejsce użytkowania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_dzial order by v", this.dropDownStyle, "C", "adzial", "dzial.opis", "bdzial", 3, "Dział", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// These inputs exist only when idfirm is DEM, ODG or WPK. They are appended after the
			// common controls, so the order of the earlier controls is the same for every company.
			if (this.idfirm == "DEM" || this.idfirm == "ODG" || this.idfirm == "WPK")
			{
				// Each of these text boxes filters an e-alias column and passes an empty parameter
				// name.
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nrinw_2", "e.nrinw_2", "", this.widocznosc, "Numer inwentarzowy 2", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_dzialki", "e.nr_dzialki", "", this.widocznosc, "Numer działki", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "wojewodztwo", "e.wojewodztwo", "", this.widocznosc, "Województwo", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "powiat", "e.powiat", "", this.widocznosc, "Powiat", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "gmina", "e.gmina", "", this.widocznosc, "Gmina", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "obreb", "e.obreb", "", this.widocznosc, "Obręb", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
				this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "miejscowosc", "e.miejscowosc", "", this.widocznosc, "Miejscowość", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			}
			// Called after every WARS call, including the company-specific ones.
			this.ComboRokMc(true);
		}
		
	}
	
}
