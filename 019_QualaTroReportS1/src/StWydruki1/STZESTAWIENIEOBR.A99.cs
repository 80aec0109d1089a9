/*
 * Sets up report filter controls for the partial class STZESTAWIENIEOBR, a ReportBase. A99 first
 * loads inherited fields with defaults, then makes one WARS call per control. Each call passes a
 * control kind (ComboBox, TextBox, CheckBox or MonthCalendar), three names, a caption and colours,
 * and for combo boxes a SQL query whose columns are aliased v and k. Seven more text boxes are
 * added only for three idfirm codes, and the method ends with ComboRokMc and ComboRokMc2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki1
{
    public partial class STZESTAWIENIEOBR : ReportBase
    {
        public void A99()
        {
            // These inherited fields hold the defaults passed to most WARS calls below; a call
            // that needs something else passes a literal in that slot instead, as the combo boxes
            // do with their query and the date fields do with 1 in place of widocznosc.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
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
            // UNION builds a two-row list whose value v and label k are the same letter; this call
            // also passes 1 for dropDownStyle and "B" in the slot where other calls pass equal.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B' as k union select 'P' as v, 'P' as k", 1, maskEdit, "atypam", "typam", "btypam", widocznosc, "Typ amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, "B", lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anrinw", "nrinw", "bnrinw", widocznosc, "Numer inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anazwa", "nazwa", "bnazwa", widocznosc, "Nazwa ŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // kods||' '||opis joins code and description with a space for the label k while id
            // stays the value v, so kods "1" with opis "X" shows as "1 X".
            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_rodzs", dropDownStyle, "N", "aid_st_rodzs", "id_st_rodzs", "bid_st_rodzs", 3, "S-ŚT, W-Wyposaż. N-WNiP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // DISTINCT ON (kods) keeps the first row of each kods after ORDER BY kods, prrmm NULLS
            // LAST, so the smallest non-null prrmm wins: rows with prrmm 5, null and 3 give the
            // one with 3, and a null row is kept only when every row of that kods has null.
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last", dropDownStyle, "C", "akods", "kods", "bkods", 3, "Klasyfikacja KŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupa", "grupa", "grupa", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aanalityka", "analityka", "banalityka", widocznosc, "Analityka 010/070", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_wlas order by k", dropDownStyle, maskEdit, "aid_st_wlas", "id_st_wlas", "bid_st_wlas", 3, "Typ własności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'T' as v, 'T' as k union select 'N' as v, 'N' as k", 1, maskEdit, "bo", "", "", widocznosc, "Tylko raty amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_fabryczny", "nr_fabryczny", "nr_fabryczny", widocznosc, "Numer fabryczny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The checkbox passes "=" and "0" as operator and value for column e.pozabil, with 3
            // in the dropDownStyle slot and 1 for visibility.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "pozabil", "e.pozabil", "", 1, "Ewidencja pozabilansowa ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // coalesce turns a null b_datli into 2099-12-31, so comparing it with ">=" against rok
            // gives a definite result instead of SQL null for rows with no liquidation date.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_datli", "coalesce(b_datli,'2099-12-31')", "b_datli", 1, "Data likwidacji ", foreColor, backColor1, backColor2, gradientStyle, ">=", rok, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dataf", "dataf", "dataf", 1, "Data nabycia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_dat1p", "b_dat1p", "b_dat1p", 1, "Data przyjęcia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Any other idfirm value, null included, skips these seven e.-prefixed text boxes;
            // string == compares content.
            if ((idfirm=="DEM" || idfirm=="ODG" || idfirm=="WPK"))
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nrinw_2", "e.nrinw_2", "", widocznosc, "Numer inwentarzowy 2", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_dzialki", "e.nr_dzialki", "", widocznosc, "Numer działki", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wojewodztwo", "e.wojewodztwo", "", widocznosc, "Województwo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "powiat", "e.powiat", "", widocznosc, "Powiat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "gmina", "e.gmina", "", widocznosc, "Gmina", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obreb", "e.obreb", "", widocznosc, "Obręb", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejscowosc", "e.miejscowosc", "", widocznosc, "Miejscowość", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            // Both run after every WARS call of this method, each with true.
            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
