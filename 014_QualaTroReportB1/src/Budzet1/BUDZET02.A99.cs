/*
 * A99 sets the shared report fields to common defaults, then calls WARS once per input row, and
 * finally calls ComboRokMc(true). Most of those fields are passed as arguments, so all eight rows
 * share the same lengths, colors and gradient style.
 */
namespace QualaTro.Report.B1.Budzet1
{
    using System.Windows.Forms;
    using QualaTro.Algor;


    public partial class BUDZET02 : ReportBase
    {
        public void A99()
        {

            // These assignments must come before the WARS calls, because the arguments are read
            // from these fields when each call runs. varName, fieldName, parName and widocznosc
            // are never passed as arguments, so they only remain set on the instance.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Unlike every later row, the version row passes the literal "~*^" where the other
            // rows pass oper, and "1" where they pass equal.
            WARS("TextBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "wersja","o.wersja", "wersja", 1, "Wersja budżetu", foreColor, backColor1, backColor2, gradientStyle, "~*^","1", lessThen,greaterThen);
            // The cnn row passes an empty string where the other text rows pass an "o."-prefixed
            // column such as "o.sub3".
            WARS("TextBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "cnn","", "cnn", 1, "Ilość analityk (max=5)", foreColor, backColor1, backColor2, gradientStyle,"",equal,lessThen,greaterThen);
            // The five sub rows are called in the order sub3, sub4, sub5, sub1, sub2. Their labels
            // are numbered 1 to 5 in that call order, which matches the "max=5" in the cnn label.
            WARS("TextBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "sub3","o.sub3", "sub3", 1, "1. Inspektorat", foreColor, backColor1, backColor2, gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "sub4","o.sub4", "sub4", 1, "2. Obiekt", foreColor, backColor1, backColor2, gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "sub5","o.sub5", "sub5", 1, "3. Temat", foreColor, backColor1, backColor2, gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "sub1","o.sub1", "sub1", 1, "4. Działalność", foreColor, backColor1, backColor2, gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "sub2","o.sub2", "sub2", 1, "5. Paragraf", foreColor, backColor1, backColor2, gradientStyle,"",equal,lessThen,greaterThen);
            // This is the only CheckBox row. It passes empty strings in both column slots, and "0"
            // where the text rows pass equal.
            WARS("CheckBox", maxLength,numLength,dotLength, choiceList, dropDownStyle, maskEdit, "b_analwyk","", "", 1, "Specyfikacja wykonania", foreColor, backColor1, backColor2, gradientStyle,oper,"0",lessThen,greaterThen);
            ComboRokMc(true);
        }

    }
}
