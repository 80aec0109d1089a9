/*
 * Sets up the inputs of the BUDZET01 report. A99 first loads a shared set of inherited fields with
 * lengths, colours and empty comparison strings, then makes one WARS call per input. Each call
 * passes the control kind, key, expression, caption and those shared values. Eleven inputs follow
 * in order: a version box, the cnn box, five boxes bound to columns sub1 to sub5, and four check
 * boxes. ComboRokMc(true) is called after all of them.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;
using QualaTro.Report.B1;
using QualaTro.Report.B1.Budzet1;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {
        public void A99()
        {

            // Many of these values are passed straight into every WARS call below, so they must be
            // set first; changing one here changes it for every input.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = ""; widocznosc = 3;
            varName = "sli"; fieldName = "indek"; parName = "kkk";
            maxLength = 100; numLength = 10; dotLength = 0;
            foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // The wersja input casts o.wersja to text and passes the literals "~*^" and "1" in the
            // two slots where the other text boxes pass an empty string and equal.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wersja",
                "o.wersja::text", "wersja", 1, "Wersja budżetu", foreColor, backColor1, backColor2, gradientStyle, "~*^", "1", lessThen, greaterThen);
            // cnn has an empty expression, so unlike sub1 to sub5 it is bound to no o. column.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "cnn",
                "", "cnn", 1, "Ilość analityk (max=5)", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // sub1 to sub5 differ only in key, column and caption.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub1",
                "o.sub1", "sub1", 1, "1. Działalność", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub2",
                "o.sub2", "sub2", 1, "2. Paragraf", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub3",
                "o.sub3", "sub3", 1, "3. Inspektorat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub4",
                "o.sub4", "sub4", 1, "4. Obiekt", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub5",
                "o.sub5", "sub5", 1, "5. Temat", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Each check box passes empty expression and column strings, then oper and a literal
            // "0".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_analwyk",
                "", "", 1, "Specyfikacja wykonania", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_analplan",
                "", "", 1, "Specyfikacja planu", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_proczaaw",
                "", "", 1, "Procent zaawansowania", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupuj_parag",
                "", "", 1, "Grupuj paragaf 4000", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            // Runs only after all eleven inputs have been passed to WARS.
            ComboRokMc(true);

        }
    }
}
