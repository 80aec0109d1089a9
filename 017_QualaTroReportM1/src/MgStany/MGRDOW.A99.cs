/*
 * A99 assigns a block of shared display and field settings on this report, then passes them to
 * WARS twice, each time with the "ComboBox" kind and an SQL query, and ends with calls to
 * ComboRokMc and ComboRokMc2. The assignments must come first because both WARS calls read these
 * values as arguments.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGRDOW : ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            parName = "kkk";
            fieldName = "indek";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Colours are written as "R;G;B" text triples, so "230;232;222" gives red 230, green
            // 232, blue 222.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // The query returns v as the stored magazyn code and k as that code joined to its
            // nazwa with " - ", ordered by code.
            WARS(this, "ComboBox", maxLength, numLength, dotLength,
                 "select magazyn as v, magazyn||' - '||nazwa as k  " +
                 "from mg_magazyny order by magazyn", dropDownStyle,
                 "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            // Same settings and query shape as above, reading typdo codes and names from
            // mg_dowody.
            WARS(this, "ComboBox", maxLength, numLength, dotLength,
                 "select typdo as v, typdo||' - '||nazwa as k " +
                 "from mg_dowody order by typdo", dropDownStyle,
                 "C", "typdo", "typdo", "typdo", 1, "Typ dowodu",
                 foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }
}
