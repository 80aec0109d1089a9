/*
 * Builds the parameter form for a purchase VAT register report. Before any control is added, it
 * computes a default reporting period from the calendar year and month and looks up a default
 * register code. It then sets a block of shared defaults on the base class and passes them to
 * successive WARS calls, one call per combo box, text box, currency or check box, in the order the
 * controls are declared.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUP : ReportBase
    {
        /// <summary>
        /// Works only through base-class state: it fills fields such as REJ and pr, then feeds them
        /// into WARS calls as per-control defaults.
        /// </summary>
        public void A99()
        {
            base.x = 1;
            base.d = base.DataNowS("yyyyMMdd");
            base.pr = (object)(base.ToString(base.rokKal) + base.Substring(base.ToString((object)(base.ToInt(base.mcKal) + 100)), 1, 2));
            // Only one register code starting with 'Z' is fetched (limit 1) to serve as the
            // preselected register. Which row comes back is not fixed, because the query has no
            // ORDER BY.
            base.SqlSetCommand(" select rej_vat from ks_dekvat where rej_vat like 'Z%' limit 1", 0);
            base.SqlOpenQuery(0, null);
            base.REJ = (object[])base.ReadSelect(0);
            if (!base.IsSelect)
            {
                base.REJ = base.Tabl(new object[] { "" });
            }
            base.choiceList = (object)"";
            base.dropDownStyle = (object)0;
            base.maskEdit = (object)"";
            base.widocznosc = (object)3;
            base.varName = (object)"kon";
            base.fieldName = (object)"aa.konto";
            base.parName = (object)"kkk";
            base.maxLength = (object)100;
            base.numLength = (object)10;
            base.dotLength = (object)0;
            base.foreColor = (object)"0;0;0";
            base.backColor1 = (object)"230;232;222";
            base.backColor2 = (object)"237;235;224";
            base.gradientStyle = (object)0;
            base.oper = (object)"";
            base.equal = (object)"";
            base.lessThen = (object)"";
            base.greaterThen = (object)"";

            // Null dates are replaced by 1999-01-01 before DISTINCT, so all undated rows collapse
            // into one entry. The value and key columns are the same date text, and the list is
            // sorted newest first.
            WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, @"select distinct  coalesce(data,'1999-01-01'::date)::text as v , coalesce(data,'1999-01-01'::date)::text as  k from ks_dekvat   order by k desc", 1, base.maskEdit, "wersjad", "", "", 1, "Wersja( od daty)", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "arrmm", "rrmm", "brrmm", base.widocznosc, "Zakres danych RRRRMM", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "asdowo", "sdowo", "bsdowo", base.widocznosc, "Symbol dowodu", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "ndowo", "ndowo", "ndowo", base.widocznosc, "Numer dowodu", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "prefix", "prefix", "prefix", base.widocznosc, "Prefix kontrahenta", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "nip", "nip", "nip", base.widocznosc, "NIP kontrahenta", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);

            // The five check boxes in this group pass "0" in the equal slot in place of the shared
            // empty string.
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "synt", "", "", 1, "Drukować zbiorczy rejestr", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "0", base.lessThen, base.greaterThen);
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "zovat", "", "", 1, "Czy pobrać dane z pliku pomocniczego ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "0", base.lessThen, base.greaterThen);
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "kont", "", "", 1, "Drukować wykaz kont rejestru?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "0", base.lessThen, base.greaterThen);
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "n_v", "", "", 1, "Drukować sprawdzenie Netto-Vat", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "0", base.lessThen, base.greaterThen);
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "rozr", "", "", 1, "Drukować kolumny rozrachunkowe", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, "0", base.lessThen, base.greaterThen);

            WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, "select distinct on (rej_vat) rej_vat as v,rej_vat as k,nazwa as o from ks_dekvat where rej_vat like 'Z%'  ", 1, "C", "arej_vat", "rej_vat", "brej_vat", 1, "Rodzaj rejestru", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.REJ[0], base.lessThen, base.greaterThen);
            WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "aprrmm", "prrmm", "bprrmm", base.widocznosc, "Okres sprawozdawczy VAT RRRRMM", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.pr, base.lessThen, base.greaterThen);
            // Passes its own lengths 5, 3 and 2 instead of the shared maxLength, numLength and
            // dotLength.
            WARS("Currency", 5, 3, 2, base.choiceList, base.dropDownStyle, base.maskEdit, "wsk", "", "", 1, "Wskaźnik ", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "orient", "", "", base.widocznosc, "Orientacja pozioma ", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "0", base.lessThen, base.greaterThen);
            // The value stored is the id from sl_zlece, while the list is ordered and keyed by
            // nr_zlece.
            WARS("ComboBox", base.maxLength, base.numLength, base.dotLength, "select id as v ,nr_zlece as k,opis as o from sl_zlece order by nr_zlece", base.dropDownStyle, base.maskEdit, "id_sl_zlece", "id_sl_zlece", "id_sl_zlece", 1, "Rodzaj zlecenia", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, 3, null, "sort_kontr", "", "", base.widocznosc, "Sortować po kontrahencie ", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            // The English-header check box appears only when idfirm is "REA" or "DEM".
            if (base.idfirm == "REA" || base.idfirm == "DEM")
            {
                WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, null, "ang_nagl", "", "", base.widocznosc, "Drukować angielski nagłówek ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "0", base.lessThen, base.greaterThen);
            }
            else
            {
                // For all other idfirm values, no control is created, so the field is set to false
                // directly.
                base.ang_nagl = false;
            }
            WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, 3, null, "grid", "", "", base.widocznosc, "Generuj widok", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
        }
    }
}
