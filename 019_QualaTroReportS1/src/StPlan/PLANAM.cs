/*
 * Defines the filter form of a report that works on asset amortization plans. A99 first loads a
 * set of shared styling and default fields, then hands them to WARS once for each filter control.
 * Each call passes a control kind, a name, an optional SQL column expression, a label and a
 * starting value. The order of the calls is the order in which the controls are registered, and a
 * few extra controls are added only for certain firm codes.
 */
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
    public partial class PLANAM : ReportBase
    {
        /// <summary>
        /// Must run after rokKal, mcKal and idfirm hold their values, because the default period
        /// and the firm-specific block read them.
        /// </summary>
        public void A99()
        {
            // The fields below are reset on every call. Each WARS call reads them at the moment it
            // is made, so a control takes whatever values they hold when it is registered.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // The value 3 is passed in the visibility slot by default. Check boxes and calendars
            // pass a literal 1 there instead.
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Colours are written as "R;G;B" strings. The two background values are passed
            // together with gradientStyle.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Builds the default period as the next calendar year followed by a two-digit month.
            // For example, rokKal 2024 and mcKal 3 give "2025" + "03" = "202503". The empty
            // strings at the ends add nothing.
            prrmm = "" + ToString(rokKal + 1) + "" + ToString(PadLeft(mcKal, 2, "0")) + "";
            // The SQL list returns rows with a value column v and a label column k. The default in
            // the next call is the k text "G - Grupa", not the v code.
            selkum = @"
            			select 'G' as v, 'G - Grupa' as k union
            			select 'D' as v, 'D - Dział' as k union
            			select 'M' as v, 'M - Miejsce' as k union
            			select 'O' as v, 'O - Osoba' as k
            		  ";

            // The report-option controls (kumulacja, prrmm, analit, raty) pass empty column and
            // parameter slots. The data filters that follow name a column expression and a
            // parameter.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, selkum, 1, maskEdit, "kumulacja", "", "", widocznosc, "Rodzaj kumulacji", foreColor, backColor1, backColor2, gradientStyle, oper, "G - Grupa", lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "prrmm", "", "", widocznosc, "Plan amortyzacji do RRRRMM", foreColor, backColor1, backColor2, gradientStyle, oper, prrmm, lessThen, greaterThen);
            // For check boxes, oper is "=" and the starting value is "0". That value sits in the
            // slot the other controls fill with equal.
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", 1, "Drukować tylko podsumowanie", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // The value list is inlined rather than held in a field. The default "Bilansowo" again
            // matches the label column.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'Bilansowo' as k union select 'P' as v, 'Podatkowo' as k", 1, maskEdit, "typam", "p.typam", "typam", widocznosc, "Typ amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, "Bilansowo", lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anrinw", "e.nrinw", "bnrinw", widocznosc, "Numer inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anazwa", "nazwa", "bnazwa", widocznosc, "Nazwa ŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The value column is id while the user sees kods and opis joined with a space.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_rodzs", dropDownStyle, maskEdit, "aid_st_rodzs", "e.id_st_rodzs", "bid_st_rodzs", 3, "S-ŚT, W-Wyposaż. N-WNiP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // PostgreSQL DISTINCT ON keeps the first row per kods in the given order. Sorting by
            // prrmm with nulls last means a row with a set prrmm is kept ahead of one without it.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last", dropDownStyle, "C", "akods", "k.kods", "bkods", 3, "Klasyfikacja KŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupa", "grupa", "grupa", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aanalityka", "analityka", "banalityka", widocznosc, "Analityka 010/070", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_wlas order by k", dropDownStyle, maskEdit, "aid_st_wlas", "id_st_wlas", "bid_st_wlas", 3, "Typ własności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_fabryczny", "nr_fabryczny", "nr_fabryczny", widocznosc, "Numer fabryczny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This check box is the only one that passes 3 as its dropDownStyle and a column
            // expression (e.pozabil).
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "pozabil", "e.pozabil", "", 1, "Ewidencja pozabilansowa ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // The coalesce puts a fixed late date in place of a null b_datli, so assets without a
            // liquidation date still take part in date comparisons.
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_datli", "coalesce(b_datli,'2099-12-31')", "b_datli", 1, "Data likwidacji ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dataf", "dataf", "dataf", 1, "Data nabycia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_dat1p", "b_dat1p", "b_dat1p", 1, "Data przyjęcia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "raty", "", "", 1, "Tylko raty amortyzacji ", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // Person, place and department lists use the description itself as the value, so the
            // filter matches on opis text rather than on an id.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct on (opis) opis as v,opis||' '||kods as k from st_osoba order by v", dropDownStyle, "C", "aosoba", "osoba.opis", "bosoba", 3, "Osoba odpowiedzialna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_miejsce order by v", dropDownStyle, "C", "amiejsce", "miejsce.opis", "bmiejsce", 3, "Miejsce użytkowania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_dzial order by v", dropDownStyle, "C", "adzial", "dzial.opis", "bdzial", 3, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Only the three listed firm codes get the plot and location fields. Any other code,
            // including an empty one, skips the whole block.
            if ((idfirm == "DEM" || idfirm == "ODG" || idfirm == "WPK"))
            {
                // These six fields pass an empty parameter-name slot, unlike the earlier data
                // filters.
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_dzialki", "e.nr_dzialki", "", widocznosc, "Numer działki", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wojewodztwo", "e.wojewodztwo", "", widocznosc, "Województwo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "powiat", "e.powiat", "", widocznosc, "Powiat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "gmina", "e.gmina", "", widocznosc, "Gmina", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obreb", "e.obreb", "", widocznosc, "Obręb", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejscowosc", "e.miejscowosc", "", widocznosc, "Miejscowość", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
        }
    }
}
