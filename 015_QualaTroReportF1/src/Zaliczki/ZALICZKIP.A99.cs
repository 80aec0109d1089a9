/*
 * Defines the report's filter fields. A99 first sets shared default values in base fields. It then
 * runs a one-value query and reads its result into RM. Next it calls WARS once per field, passing
 * a control kind, digit sizes, a list source, names, a caption, colours and operator values. Most
 * arguments reuse the defaults, and a call passes its own literal only where that field differs.
 * RM must be filled before the year field is defined, since that call uses RM[0].
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Report.F1.Zaliczki
{
    public partial class ZALICZKIP : ReportBase
    {
        public void A99()
        {
            // These defaults are passed positionally into every WARS call below, so changing one
            // here changes every field that does not override that argument.
            base.choiceList = "";
            base.dropDownStyle = 0;
            base.maskEdit = "";
            base.widocznosc = 3;
            base.varName = @"rej";
            base.fieldName = @"rej.rejestr";
            base.parName = @"naz";
            base.maxLength = 100;
            base.numLength = 10;
            base.dotLength = 0;
            // Colours are three numbers separated by semicolons; backColor1 and backColor2 go to
            // every field together with gradientStyle.
            base.foreColor = "0;0;0";
            base.backColor1 = @"230;232;222";
            base.backColor2 = @"237;235;224";
            base.gradientStyle = 0;
            base.oper = "";
            base.equal = "";
            base.lessThen = "";
            base.greaterThen = "";

            // The query only returns the bound :rokKal parameter, so its single result column
            // carries that value.
            base.SqlSetCommand(@" SELECT :rokKal ");
            base.SqlOpenQuery(0);

            // RM[0] is the first column of the row just read, used further down as the year
            // field's value.
            base.RM = base.ReadSelect();

            // The list query returns v and k columns, with k built as the value followed by a
            // space and its description, sorted by k.
            WARS(this, "ComboBox", base.maxLength, base.numLength, base.dotLength,
        @"select id as v, wartosc || ' ' || opis as k from iksys.sl_literalny where kods='ZALICZKA' order by k",
	        base.dropDownStyle, base.maskEdit, @"a.rodz", @"zal.rodz", @"", base.widocznosc,
	        @"Rodzaj zaliczki", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            // Four digits with no decimals are allowed. RM[0] is passed in the position where the
            // other calls pass base.equal.
            WARS(this, "Currency", base.maxLength, 4, 0, base.choiceList, base.dropDownStyle,
	        base.maskEdit, @"rokpit", @"zal.rok", @"", base.widocznosc,
	        @"Rok zaliczki", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.RM[0], base.lessThen, base.greaterThen);


            // Checkboxes pass "=" and "0" in place of the empty operator and equal defaults; the
            // second checkbox below does the same.
            WARS(this, "CheckBox", base.maxLength, base.numLength, base.dotLength,
        base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"analit", @"", @"", base.widocznosc,
	        @"Drukować analitycznie ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        "=", "0", base.lessThen, base.greaterThen);

            // Zero digit and decimal sizes are passed for the NIP and number text boxes, unlike
            // the surname box, which keeps the defaults of 10 and 0.
            WARS(this, "TextBox", base.maxLength, 0, 0, base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"anip", @"kont.nip", "bnip", base.widocznosc,
	        @"Nip pracownika", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            WARS(this, "TextBox", base.maxLength, 0, 0, base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"ane_pridep", @"kont.nr_pridep", "bnr_pridep", base.widocznosc,
	        @"Numer pracownika", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            WARS(this, "TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"anazwisko", @"kont.nazwisko", "bnazwisko", base.widocznosc,
	        @"Nazwisko pracownika", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);
            
            WARS(this, "Currency", base.maxLength, 7, 0, base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"anr_zal", @"zal.nr_zal", "bnr_zal", base.widocznosc,
	        @"Numer zaliczki", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            // The list is built from two literal rows, 1 and 2, each with a v, k and o column.
            // This call overrides dropDownStyle with 1 and maskEdit with "C".
            WARS(this, "ComboBox", base.maxLength, base.numLength, base.dotLength,
        @"select '1' as v, '1' as k, '1 - rozliczone' as o union select '2' as v, '2' as k, '2 - nierozlicznone' as o",
	        1, @"C", @"astatus", "", "", base.widocznosc,
	        @"Status 1/2 (roz/nieroz)", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            WARS(this, "MonthCalendar", base.maxLength, base.numLength, base.dotLength, base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"ad_pobrania", @"zal.d_pobrania", "bd_pobrania", base.widocznosc,
	        @"Data pobrania", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            // Both amount fields take 10 digits with 2 decimals.
            WARS(this, "Currency", base.maxLength, 10, 2, base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"akwota", @"zal.kwota", "bkwota", base.widocznosc,
	        @"Kwota zaliczki", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            WARS(this, "Currency", base.maxLength, 10, 2, base.choiceList,
	        base.dropDownStyle, base.maskEdit, @"akw_roz", @"zal.kw_roz", "bkw_roz", base.widocznosc,
	        @"Kwota rozliczona", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        base.oper, base.equal, base.lessThen, base.greaterThen);

            // Passes null as maskEdit, where the other calls pass the empty default.
            WARS(this, "CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList,
	        base.dropDownStyle, null, @"anul", @"", @"", base.widocznosc,
	        @"Drukować zaliczki anulowane?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle,
	        "=", "0", base.lessThen, base.greaterThen);
	
	    // Called once, after every WARS call, with true.
	    base.ComboRokMc(true);
	
        }
    }
}
