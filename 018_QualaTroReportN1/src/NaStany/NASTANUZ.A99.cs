/*
 * Sets up the input fields for the NASTANUZ report. The method first puts shared defaults into
 * instance fields: lengths, mask, colours and gradient. It then makes nine WARS calls, one per
 * input, and each call reads those fields as arguments. Finally it calls ComboRokMc(true).
 */
using QualaTro.Algor;
using QualaTro.Report.N1;
using System.CodeDom.Compiler;
namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANUZ : ReportBase
    {
        public void A99()
        {
            // Each WARS call below reads these fields as its arguments, so they must be set first;
            // changing one here changes every input that passes it.
            this.choiceList = (object)"";
            this.dropDownStyle = (object)0;
            this.maskEdit = (object)"";
            this.widocznosc = (object)3;
            this.varName = (object)"sli";
            this.fieldName = (object)"indek";
            this.parName = (object)"kkk";
            // All nine calls, the Currency one included, get the same lengths: 14, 10 and 0.
            this.maxLength = (object)14;
            this.numLength = (object)10;
            this.dotLength = (object)0;
            // Colours are semicolon-separated strings that are passed on unchanged; every input
            // gets the same three.
            this.foreColor = (object)"0;0;0";
            this.backColor1 = (object)"230;232;222";
            this.backColor2 = (object)"237;235;224";
            this.gradientStyle = (object)0;
            this.oper = (object)"";
            this.equal = (object)"";
            this.lessThen = (object)"";
            this.greaterThen = (object)"";
            // Each call names its column three times, then passes 1 and the caption to show.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "rejestr", "rejestr", "rejestr", 1, "Rejestr", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "indek", "indek", "indek", 1, "Indeks", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwisko", "nazwisko", "nazwisko", 1, "Nazwisko użytkownika", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "imie", "imie", "imie", 1, "Imię użytkownika", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            // ComboBox calls put a SQL query where choiceList would go and "C" in place of
            // maskEdit. This query returns id as v, grupa as k and opis as o, sorted by k.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select id as v, grupa as k, opis as o from na_grupy order by k", this.dropDownStyle, "C", "slin.id_na_grupy", "slin.id_na_grupy", "slin.id_na_grupy", 1, "Grupa", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            // Dotted names such as poz.kod_kreskowy prefix the column with a table alias.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "poz.kod_kreskowy", "poz.kod_kreskowy", "poz.kod_kreskowy", 1, "Kod kreskowy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "poz.nazwa", "poz.nazwa", "poz.nazwa", 1, "Nazwa asortymentu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            // This query returns jmiar as both v and k and has no o column.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select jmiar as v, jmiar as k from na_jmiar order by k", this.dropDownStyle, "C", "jmiar", "jmiar", "jmiar", 1, "Jednostka miary", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "cena", "cena", "cena", 1, "Cena", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            // Called only after all nine WARS calls, with the flag set to true.
            this.ComboRokMc(true);
        }
    }
}
