/*
 * Declares four input controls for this report: A99 loads shared control settings into instance
 * fields, passes them to four WARS calls with per-control overrides, then sets d from DataNowS and
 * calls ComboRokMc.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.MgStany
{
    using QualaTro.Algor;

    public partial class MGKPRKMG : ReportBase
    {
        public void A99()
        {
            // These assignments must come before the WARS calls, which read most of them as
            // arguments.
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
            // Unlike the other calls, this one passes "=" and 1 in place of oper and equal.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "bledy", "", "", 1, "Niezgodne/wszystkie indeksy", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            // The query returns the warehouse code as v and a label k; coalesce keeps the label
            // from depending on a null nazwa.
            WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Both text boxes keep the empty oper and equal values set above.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek", "indek", "indek", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sln.nazwa", "sln.nazwa", "sln.nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            d = DataNowS("yyyy-MM-dd");
            ComboRokMc(true);
        }
    }
}
