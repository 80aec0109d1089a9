/*
 * Builds the parameter form for this report by filling shared base fields with defaults and then
 * registering one input control per parameter through repeated WARS calls. The calls add a
 * currency combo filled by a query, an account text box, two currency fields, and several check
 * boxes, with one more check box only for one company identifier. A99 ends by calling ComboRokMc
 * and ComboRokMc2 with true.
 */
namespace QualaTro.Report.F1.KsZoisWal
{
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Microsoft.CSharp;
    using System.CodeDom.Compiler;
    using Algor;

    public partial class ZOISZLWAL : ReportBase
    {
      public void A99()
      {
        // These base values act as defaults and are passed on to each WARS call below, except
        // where a call gives a literal in their place.
        base.choiceList = "";
        base.dropDownStyle = 0;
        base.maskEdit = "";
        base.widocznosc = 3;
        base.varName = "kon";
        base.fieldName = "s.konto";
        base.parName = "kkk";
        base.maxLength = 1000;
        base.numLength = 10;
        base.dotLength = 0;
        base.foreColor = "0;0;0";
        base.backColor1 = "230;232;222";
        base.backColor2 = "237;235;224";
        base.gradientStyle = 0;
        base.oper = "";
        base.equal = "";
        base.lessThen = "";
        base.greaterThen = "";
        // The query gives each currency symbol once, as both v and k, leaves out PLN and sorts by
        // the symbol.
        WARS(this, "ComboBox", base.maxLength, base.numLength, base.dotLength, "select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k", base.dropDownStyle, base.maskEdit, "symbw", "symbw", "symbw", 1, "Symbol waluty", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
        // Only this call passes widocznosc, which is 3; every other call passes a literal 1 in
        // that place.
        WARS(this, "TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "konto", "s.konto", "konto", base.widocznosc, "Konto księgowe", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
        WARS(this, "Currency", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "p31", "", "", 1, "Kumulacja  I stopień", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "", base.equal, base.lessThen, base.greaterThen);
        WARS(this, "Currency", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "p32", "", "", 1, "Kumulacja II stopień", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "", base.equal, base.lessThen, base.greaterThen);
        WARS(this, "CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "pozabil", "", "", 1, "Konta pozabilansowe", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
        // This check box and the next two pass "=" and "1" in place of oper and equal, while the
        // pozabil check box above keeps the empty base values.
        WARS(this, "CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "druk_bo", "", "", 1, "Drukować obroty BO", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "1", base.lessThen, base.greaterThen);
        WARS(this, "CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "druk_mc", "", "", 1, "Drukować obroty m-c", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "1", base.lessThen, base.greaterThen);
        WARS(this, "CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "druk_naz", "", "", 1, "Drukować nazwę konta", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "1", base.lessThen, base.greaterThen);
        // wersjad is set to true for every company, while its check box is added only when idfirm
        // is "WPK".
        base.wersjad = true;
        if (base.idfirm == "WPK")
          WARS(this, "CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "wersjad", "", "", 1, "Drukować dane +Bufor", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", 1, base.lessThen, base.greaterThen);
        // Both combo setups run after every WARS call.
        base.ComboRokMc(true);
        base.ComboRokMc2(true);
      }
    }
}
