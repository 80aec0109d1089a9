/*
 * Builds the parameter form for a purchase VAT register report. It first derives defaults: today's
 * date, a year-month period from the calendar fields, and the first register code starting with
 * "Z" read from ks_dekvat. It then fills shared control settings and passes them to successive
 * WARS calls, one per form control: text boxes, check boxes, combo boxes and a currency field. The
 * sequence ends with a check box for one company set and a grid check box for everyone.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUPOLD : ReportBase
    {
        public void A99()
        {
            this.x = 1;
            // The current date, formatted as a year-month-day string.
            this.d = this.DataNowS("yyyyMMdd");
            // Adding 100 turns every month 1–12 into a three-digit string (3 gives "103", 11 gives
            // "111"). Taking a two-character slice therefore yields a month of fixed width whether
            // the month has one digit or two. The result, prefixed with the year, is later passed
            // with the reporting-period text box.
            this.pr = (object)(this.ToString(this.rokKal) + this.Substring(this.ToString(this.ToInt(this.mcKal) + 100), 1, 2));
            // The query has to be set, opened and then read in this order. The filter matches the
            // one in the register combo box's list query, so the value read here is one of that
            // list's choices.
            this.SqlSetCommand(" select rej_vat from ks_dekvat where rej_vat like 'Z%' limit 1", 0);
            this.SqlOpenQuery();
            // The first column of this row is later passed with the register combo box, in the
            // argument position where most calls pass this.equal.
            this.REJ = (object)(object[])this.ReadSelect();
            // These shared fields are set before the first WARS call because every call below
            // reads them. A call that needs a different setting passes a literal in that position
            // instead.
            this.choiceList = (object)"";
            this.dropDownStyle = (object)0;
            this.maskEdit = (object)"";
            this.widocznosc = (object)3;
            this.varName = (object)"kon";
            this.fieldName = (object)"aa.konto";
            this.parName = (object)"kkk";
            this.maxLength = (object)100;
            this.numLength = (object)10;
            this.dotLength = (object)0;
            this.foreColor = (object)"0;0;0";
            this.backColor1 = (object)"230;232;222";
            this.backColor2 = (object)"237;235;224";
            this.gradientStyle = (object)0;
            this.oper = (object)"";
            this.equal = (object)"";
            this.lessThen = (object)"";
            this.greaterThen = (object)"";
            // Each call passes three name strings after the mask argument. Range inputs like this
            // one use "a"- and "b"-prefixed variants around a base name, such as arrmm, rrmm and
            // brrmm.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "arrmm", "rrmm", "brrmm", this.widocznosc, "Zakres danych RRRRMM", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "asdowo", "sdowo", "bsdowo", this.widocznosc, "Symbol dowodu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Single-value inputs pass the same name three times.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "ndowo", "ndowo", "ndowo", this.widocznosc, "Numer dowodu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "prefix", "prefix", "prefix", this.widocznosc, "Prefix kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nip", "nip", "nip", this.widocznosc, "NIP kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Check boxes pass 1 where text boxes pass this.widocznosc (3), and pass "0" in the
            // position of this.equal.
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "synt", "", "", 1, "Drukować zbiorczy rejestr", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "zovat", "", "", 1, "Czy pobrać dane z pliku pomocniczego ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "kont", "", "", 1, "Drukować wykaz kont rejestru?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "n_v", "", "", 1, "Drukować sprawdzenie Netto-Vat", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "rozr", "", "", 1, "Drukować kolumny rozrachunkowe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);
            // The list query returns three columns aliased v, k and o. Here the register code
            // fills both v and k, and its name fills o.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select rej_vat as v,rej_vat as k,nazwa as o from ks_dekvat where rej_vat like 'Z%'", this.dropDownStyle, "C", "arej_vat", "rej_vat", "brej_vat", 1, "Rodzaj rejestru", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.REJ[0], this.lessThen, this.greaterThen);
            // The period derived at the start of the method goes in the same position where check
            // boxes pass "0".
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "aprrmm", "prrmm", "bprrmm", this.widocznosc, "Okres sprawozdawczy VAT RRRRMM", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.pr, this.lessThen, this.greaterThen);
            // The currency field overrides the shared lengths with 5, 3 and 2 instead of 100, 10
            // and 0.
            this.WARS("Currency", 5, 3, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "wsk", "", "", 1, "Wskaźnik ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "orient", "", "", this.widocznosc, "Orientacja pozioma ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
            // The order combo box gets its list from sl_zlece. It uses the record id as v and the
            // order number as k, and is sorted by order number.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select id as v ,nr_zlece as k,opis as o from sl_zlece order by nr_zlece", this.dropDownStyle, this.maskEdit, "id_sl_zlece", "id_sl_zlece", "id_sl_zlece", 1, "Rodzaj zlecenia", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "sort_kontr", "", "", this.widocznosc, "Sortować po kontrahencie ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
            // Only companies with these two identifiers get the English-header check box.
            if (this.idfirm == "REA" || this.idfirm == "DEM")
            {
                this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "ang_nagl", "", "", this.widocznosc, "Drukować angielski nagłówek ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
            }
            else
            {
                // Other companies get no control for this option. The field is set to false
                // directly, so it still holds a value.
                this.ang_nagl = (object)false;
            }
            // The grid check box is added for every company, after the company-specific branch.
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "grid", "", "", this.widocznosc, "Generuj widok", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
        }
    }
}
