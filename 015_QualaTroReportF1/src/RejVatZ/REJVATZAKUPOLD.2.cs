using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUPOLD : ReportBase
    {
        /// <summary>
        /// Builds the input form for the report. Each WARS call adds one field, and the fields
        /// appear in the order of the calls, so reordering the calls reorders the form.
        /// </summary>
        public void A99()
        {
            this.x = 1;
            this.d = this.DataNowS("yyyyMMdd");
            // Adding 100 makes every month three digits (3 gives 103, 11 gives 111), so the two
            // characters taken from it are the month with a leading zero. The default period then
            // reads yyyy03 for March rather than yyyy3.
            this.pr = (object)(this.ToString(this.rokKal) + this.Substring(this.ToString(this.ToInt(this.mcKal) + 100), 1, 2));
            // Only the first register whose code starts with Z is read. It becomes the default of
            // the register combo below. Without an ORDER BY, which Z register comes first depends
            // on the database.
            this.SqlSetCommand(" select rej_vat from ks_dekvat where rej_vat like 'Z%' limit 1", 0);
            this.SqlOpenQuery();
            // REJ is indexed at [0] when the register combo is built, so this query has to return
            // a row before that call.
            this.REJ = (object)(object[])this.ReadSelect();
            // The values set from here to the first WARS call are shared defaults passed to nearly
            // every field. Changing one changes all fields that pass it, so set a field-specific
            // value in that field's own call instead.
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
            // Each text field is given three names: here arrmm, rrmm and brrmm. Fields with one
            // repeated name, such as ndowo, pass the same name three times.
            this.WARS((object)"TextBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"arrmm", (object)"rrmm", (object)"brrmm", (object)this.widocznosc, (object)"Zakres danych RRRRMM", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.equal, (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"TextBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"asdowo", (object)"sdowo", (object)"bsdowo", (object)this.widocznosc, (object)"Symbol dowodu", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.equal, (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"TextBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"ndowo", (object)"ndowo", (object)"ndowo", (object)this.widocznosc, (object)"Numer dowodu", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.equal, (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"TextBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"prefix", (object)"prefix", (object)"prefix", (object)this.widocznosc, (object)"Prefix kontrahenta", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.equal, (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"TextBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"nip", (object)"nip", (object)"nip", (object)this.widocznosc, (object)"NIP kontrahenta", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.equal, (object)this.lessThen, (object)this.greaterThen);
            // Check boxes pass a fixed visibility of 1 instead of widocznosc, and "0" as their
            // default, so they start unticked.
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)this.maskEdit, (object)"synt", (object)"", (object)"", (object)1, (object)"Drukować zbiorczy rejestr", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)"0", (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)this.maskEdit, (object)"zovat", (object)"", (object)"", (object)1, (object)"Czy pobrać dane z pliku pomocniczego ?", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)"0", (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)this.maskEdit, (object)"kont", (object)"", (object)"", (object)1, (object)"Drukować wykaz kont rejestru?", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)"0", (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)this.maskEdit, (object)"n_v", (object)"", (object)"", (object)1, (object)"Drukować sprawdzenie Netto-Vat", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)"0", (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)this.maskEdit, (object)"rozr", (object)"", (object)"", (object)1, (object)"Drukować kolumny rozrachunkowe", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)"0", (object)this.lessThen, (object)this.greaterThen);
            // The list query uses the same Z filter as the query for REJ, so the default register
            // is always one of the listed choices. The "C" argument appears only on this field.
            this.WARS((object)"ComboBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)"select rej_vat as v,rej_vat as k,nazwa as o from ks_dekvat where rej_vat like 'Z%'", (object)this.dropDownStyle, (object)"C", (object)"arej_vat", (object)"rej_vat", (object)"brej_vat", (object)1, (object)"Rodzaj rejestru", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.REJ[0], (object)this.lessThen, (object)this.greaterThen);
            // This field's default is the period built from rokKal and mcKal at the top, not the
            // current date held in d.
            this.WARS((object)"TextBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"aprrmm", (object)"prrmm", (object)"bprrmm", (object)this.widocznosc, (object)"Okres sprawozdawczy VAT RRRRMM", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.pr, (object)this.lessThen, (object)this.greaterThen);
            // This field is the only one that overrides the shared lengths (5, 3 and 2) in place
            // of maxLength, numLength and dotLength.
            this.WARS((object)"Currency", (object)5, (object)3, (object)2, (object)this.choiceList, (object)this.dropDownStyle, (object)this.maskEdit, (object)"wsk", (object)"", (object)"", (object)1, (object)"Wskaźnik ", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.equal, (object)this.lessThen, (object)this.greaterThen);
            // Orientation, sorting, the English header and the view switch pass "=" as the
            // operator, where the other fields pass the empty oper.
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"orient", (object)"", (object)"", (object)this.widocznosc, (object)"Orientacja pozioma ", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)"=", (object)"0", (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"ComboBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)"select id as v ,nr_zlece as k,opis as o from sl_zlece order by nr_zlece", (object)this.dropDownStyle, (object)this.maskEdit, (object)"id_sl_zlece", (object)"id_sl_zlece", (object)"id_sl_zlece", (object)1, (object)"Rodzaj zlecenia", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)this.oper, (object)this.equal, (object)this.lessThen, (object)this.greaterThen);
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"sort_kontr", (object)"", (object)"", (object)this.widocznosc, (object)"Sortować po kontrahencie ", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)"=", (object)"0", (object)this.lessThen, (object)this.greaterThen);
            // The English header option is offered only when idfirm is REA or DEM.
            if (this.idfirm == "REA" || this.idfirm == "DEM")
            {
                this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"ang_nagl", (object)"", (object)"", (object)this.widocznosc, (object)"Drukować angielski nagłówek ?", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)"=", (object)"0", (object)this.lessThen, (object)this.greaterThen);
            }
            else
            {
                // When the header check box is not created, ang_nagl is still set to false. Code
                // that reads it therefore gets a value for every company.
                this.ang_nagl = (object)false;
            }
            // This check box is added after the company-specific branch, so it stays last on the
            // form whichever branch runs.
            this.WARS((object)"CheckBox", (object)this.maxLength, (object)this.numLength, (object)this.dotLength, (object)this.choiceList, (object)this.dropDownStyle, (object)null, (object)"grid", (object)"", (object)"", (object)this.widocznosc, (object)"Generuj widok", (object)this.foreColor, (object)this.backColor1, (object)this.backColor2, (object)this.gradientStyle, (object)"=", (object)"0", (object)this.lessThen, (object)this.greaterThen);
        }
    }
}
