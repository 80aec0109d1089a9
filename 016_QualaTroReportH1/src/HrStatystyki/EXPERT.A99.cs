/*
 * Sets up the EXPERT report's inputs. A99 fills shared base fields with size, layout and colour
 * settings, then registers six CheckBox entries through WARS that reuse those settings, and
 * finishes with ComboRokMc(true).
 */
namespace QualaTro.Report.H1.HrStatystyki
{
    using Algor;
    using System.Data.SqlClient;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;

    public partial class EXPERT : ReportBase
    {
        public void A99()
        {
            // These base fields must be set before the WARS calls, because each call reads
            // maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit and the colour
            // fields from base at that moment, so changing one here changes all six checkboxes.
            base.choiceList = "";
            base.dropDownStyle = 0;
            base.maskEdit = "";
            base.widocznosc = 3;
            // varName, fieldName and parName are stored on base but are not passed to WARS as
            // arguments.
            base.varName = "sli";
            base.fieldName = "indek";
            base.parName = "kkk";
            base.maxLength = 14;
            base.numLength = 10;
            base.dotLength = 0;
            // Colours are written as three semicolon-separated numbers, with two background values
            // alongside gradientStyle.
            base.foreColor = "0;0;0";
            base.backColor1 = "230;232;222";
            base.backColor2 = "237;235;224";
            base.gradientStyle = 0;
            base.oper = "";
            base.equal = "";
            base.lessThen = "";
            base.greaterThen = "";
            // Each call differs only in its name, its question text and its value after the
            // literal "=". Only "zapis" gets "1" and the other five get "0". The empty oper and
            // equal fields set above are not used here.
            this.WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "zapis", "", "", 1, "Wykonać zapis do pliku ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "1", base.lessThen, base.greaterThen);
            this.WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "dowod", "", "", 1, "Posyłać dane o dowodzie osobistym ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "0", base.lessThen, base.greaterThen);
            this.WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "plec", "", "", 1, "Posyłać informacje o płci ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "0", base.lessThen, base.greaterThen);
            this.WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "wykszt", "", "", 1, "Posyłać informacje o wykształceniu ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "0", base.lessThen, base.greaterThen);
            this.WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "zawod", "", "", 1, "Posyłać informacje o zawodzie ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "0", base.lessThen, base.greaterThen);
            this.WARS("CheckBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "m_w", "", "", 1, "Posyłać informacje o miasto-wieś ?", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, "=", "0", base.lessThen, base.greaterThen);
            // Called last, after all six checkboxes are registered.
            base.ComboRokMc(true);
        }
    }
}
