/*
 * Sets a shared group of control and colour values on the report, then calls WARS once per filter
 * row with those values and the row's own control type, field expression and label, and finally
 * calls ComboRokMc(true). The shared values are written to fields first because every WARS call
 * reads them back from those fields as arguments. So all seven rows get the same lengths, colours
 * and empty comparison values.
 */
#pragma warning disable 1591

namespace QualaTro.Report.N1.NaStany
{
    using System.Linq;
    using QualaTro.Algor;

    public partial class NASTANIN : QualaTro.Algor.ReportBase
    {
      public void A99 ()
      {
        // These values stay on the instance after A99 returns, so later code reading these fields
        // sees them.
        this.choiceList = "";
        this.dropDownStyle = 0;
        this.maskEdit = "";
        this.widocznosc = 3;
        this.varName = "sli";
        this.fieldName = "indek";
        this.parName = "kkk";
        this.maxLength = 14;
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
        // Each row passes its field expression three times, and an empty string where the shared
        // oper value would go. Text rows use the empty shared choice list and mask.
        this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "rejestr", "rejestr", "rejestr", 1, "Rejestr", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
        this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "indek", "indek", "indek", 1, "Indeks", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
        this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "poz.kod_kreskowy", "poz.kod_kreskowy", "poz.kod_kreskowy", 1, "Kod kreskowy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
        this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "poz.nazwa", "poz.nazwa", "poz.nazwa", 1, "Nazwa asortymentu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
        // Combo rows pass a SQL query as the choice list, selecting a value column v and a key
        // column k sorted by k, and "C" in place of the shared empty mask.
        this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select id as v, grupa as k, opis as o from na_grupy order by k", this.dropDownStyle, "C", "slin.id_na_grupy", "slin.id_na_grupy", "slin.id_na_grupy", 1, "Grupa", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
        this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select jmiar as v, jmiar as k from na_jmiar order by k", this.dropDownStyle, "C", "jmiar", "jmiar", "jmiar", 1, "Jednostka miary", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
        // The currency row reuses the shared lengths 14, 10 and 0.
        this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "cena", "cena", "cena", 1, "Cena", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
        // Runs only after all seven WARS rows have been passed.
        this.ComboRokMc(true);
      }
    }
}
