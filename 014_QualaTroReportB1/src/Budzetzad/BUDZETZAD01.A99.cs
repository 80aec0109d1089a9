/*
 * Builds the parameter controls for the task-budget report form. A99 first assigns shared
 * appearance and length settings to instance fields. It then makes one WARS call per control:
 * eight text boxes, then three check boxes. It ends with ComboRokMc(true). Each WARS call reads
 * the current field values, so the assignments must come before the calls, and changing a shared
 * field between calls would affect every control after it.
 */
namespace QualaTro.Report.B1.Budzetzad
{
    using QualaTro.Algor;

    /// <summary>
    /// Raport budżetu zadaniowego.
    /// </summary>
    public partial class BUDZETZAD01 : ReportBase
    {
        /// <summary>
        /// Ustawienie kontrolek na formatce raportu.
        /// </summary>
        public void A99()
        {
            // The empty choice list, drop-down style 0 and empty mask are passed unchanged to all
            // eleven WARS calls.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;

            // These three names and widocznosc are stored on the instance but are not passed to
            // any WARS call here.
            this.varName = "sli";
            this.fieldName = "indek";
            this.parName = "kkk";

            // These length limits are shared by every control: maxLength 100, numLength 10,
            // dotLength 0.
            this.maxLength = 100;
            this.numLength = 10;
            this.dotLength = 0;

            // Colours are semicolon-separated red;green;blue triples. Both back colours and
            // gradientStyle 0 go to every control.
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;

            // These empty operator and comparison strings are the shared values. The wersja call
            // replaces the operator and value arguments, and the check boxes replace the value
            // argument with "0".
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";

            // The column expression applies the PostgreSQL ::text cast to o.wersja. This is the
            // only call with a non-empty operator string, and the only one with the value "1".
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "wersja", "o.wersja::text", "wersja", 1, "Wersja budżetu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "~*^", "1", this.lessThen, this.greaterThen);

            // Unlike the sub fields, cnn passes an empty column expression, so it maps to no
            // column of o.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "cnn", "", "cnn", 1, "Ilość analityk XX-Y-Z-WW-IN-OB (max=6)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "sub1", "o.sub1", "sub1", 1, "1. Działalność", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "sub2", "o.sub2", "sub2", 1, "2. Paragraf", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "sub3", "o.sub3", "sub3", 1, "5. Inspektorat", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "sub4", "o.sub4", "sub4", 1, "6. Obiekt", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "sub5", "o.sub5", "sub5", 1, "5. Temat", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "sub8", "o.sub8", "sub8", 1, "XX-Y-Z-WW Zadanie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);

            // Check boxes pass empty column and name arguments, and pass "0" where the text boxes
            // pass this.equal.
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "b_analwyk", "", "", 1, "Specyfikacja wykonania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);

            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "b_analplan", "", "", 1, "Specyfikacja planu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);

            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "b_proczaaw", "", "", 1, "Procent zaawansowania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "0", this.lessThen, this.greaterThen);

            // Called last, after all eleven WARS calls, with the argument true.
            this.ComboRokMc(true);
        }
    }
}
