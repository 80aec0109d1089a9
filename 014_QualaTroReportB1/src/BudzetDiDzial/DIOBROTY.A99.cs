/*
 * Assigns a set of shared fields, then calls WARS sixteen times, once per column, with control
 * types TextBox, Currency or MonthCalendar. Most arguments come from those fields, so the
 * assignments must run before the calls. The method ends by calling ComboRokMc and ComboRokMc2
 * with true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetDiDzial
{
    public partial class DIOBROTY : ReportBase
    {
        public void A99()
        {

            // These fields are read when each WARS call below runs. Changing one here changes
            // every call that passes that field.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // Every call passes widocznosc (3) except the first, which passes the literal 1.
            widocznosc = 3;
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
            // maxLength (100) goes to all sixteen calls. numLength (10) and dotLength (0) go to
            // all of them except the kwota call.
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Each color is a string of three semicolon-separated numbers. All calls receive the
            // same foreground, the same two background colors and gradientStyle 0.
            foreColor = "0;0;0";

            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // All four start empty. The first call replaces oper and equal with its own literals,
            // and every call still passes the empty lessThen and greaterThen.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";


            // This call differs from the rest in three ways: it passes maskEdit instead of null, 1
            // instead of widocznosc, and literals in the oper and equal positions.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wersja", "op.wersja", "wersja", 1, "Wersja budżetu", foreColor, backColor1, backColor2, gradientStyle, "~*^", "2", lessThen, greaterThen);
            // From here on each call passes null for the mask, followed by a short name, a dotted
            // alias.column, the short name again, and a padded label.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sub1", "op.sub1", "sub1", widocznosc, "II      ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sub2", "op.sub2", "sub2", widocznosc, "p       ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sub3", "op.sub3", "sub3", widocznosc, "x       ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sub4", "op.sub4", "sub4", widocznosc, "yy      ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sub5", "op.sub5", "sub5", widocznosc, "aa.bb.cc", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sub6", "op.sub6", "sub6", widocznosc, "wwwww   ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sub7", "op.sub7", "sub7", widocznosc, "z       ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This row's dotted name uses the sd prefix, while the other rows use op, od or kon.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sd", "sd.sd", "sd", widocznosc, "sd   ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "ndowo", "op.ndowo", "ndowo", widocznosc, "nd       ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "od.konto", "konto", widocznosc, "Konto   ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Passes 10 and 2 directly, so compared with numLength 10 and dotLength 0 only the
            // second value changes, from 0 to 2.
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, null, "kwota", "op.kwota", "kwota", widocznosc, "Kwota       ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "d_dowodu", "op.d_dowodu", "d_dowodu", widocznosc, "Data dawodu   ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_dowodu", "op.nr_dowodu", "nr_dowodu", widocznosc, "Nr dowodu       ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nip", "kon.nip", "nip", widocznosc, "Nip kontrahenta   ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "skrot", "kon.skrot", "skrot", widocznosc, "Skrót kontrahenta       ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Both calls run only after all WARS calls have finished.
            ComboRokMc(true);
            ComboRokMc2(true);

        }

    }
}
