/*
 * Builds the input form for a stock report. Shared field defaults are set first, because every
 * later WARS call reads them. Six controls are then registered through WARS, each with its own
 * field names, a label and the shared colours. Year and month combos are added last.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany3
{
    public partial class MGEWID3 : ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
			// Only the date control receives this value; the other controls pass a literal 1 in
			// the same position.
			widocznosc = 3;

			varName = "sli";
            fieldName = "indek"; parName = "kkk";
            maxLength = 100; numLength = 10; dotLength = 0;

            foreColor = "0;0;0";
            backColor1 = "230;232;222"; backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";

            // The query supplies v as the stored code and k as the shown label, for example the
            // code followed by the name; coalesce keeps the label when nazwa is null.
            WARS( "ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "sln.nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS( "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data dowodu  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The three options are a fixed list built with union rather than read from a table;
            // this control passes dropDownStyle 1 and empty field names.
            WARS( "ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Bez dowodów bieżących' as k union select 2 as v,'Bez cen indeksów' as k union select 3 as v,'Bez indeksów' as k", 1, maskEdit, "nr_synt", "", "", 1, "Raport syntetyczny", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "stanyujemne", "", "", 1, "Indeksy z ujemnym stanem", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);

			ComboRokMc(true);
			ComboRokMc2(true, 1);
        }// A99 lejer layout definition creator
	}
}
