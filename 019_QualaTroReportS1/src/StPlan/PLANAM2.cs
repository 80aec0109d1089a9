/*
 * Builds the parameter list for a depreciation plan report by registering input controls one at a
 * time through WARS. A99 first resets the shared formatting fields and works out a default period,
 * then makes one WARS call per control, so the order of the calls is the order of the list. Each
 * call passes a control type, sizes, an optional SQL choice list, a label, colours and comparison
 * settings. Six extra location fields are added only for three firm codes in idfirm.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
    /// <summary>
    /// Formatka
    /// </summary>
    public partial class PLANAM2 : ReportBase
    {
        /// <summary>
        /// Tworzy listę parametrów
        /// </summary>
        public void A99()
        {
            // These fields are passed in the same argument positions of most calls below, so
            // changing one here changes every control that passes it rather than a literal.
            choiceList = "";

            // Some calls pass their own drop-down style instead: 1 for the amortisation type
            // combo, 3 for the off-balance checkbox.
            dropDownStyle = 0;

            maskEdit = "";

            // Most calls use this value, but several pass a literal 1 or 3 in the same position
            // instead.
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";		// pole wyniku lub ewentualnej listy
            parName = "kkk";		// symb.paetrametru, użyjemy go przy przy podstawianiu wartości
            maxLength = 100;	// maxymalna ilość znaków
            numLength = 10;		// ilość znaków całkowitych
            dotLength = 0;		// ilość znaków po przecinku
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Year after the calendar year plus the month padded to two digits with "0". For
            // example, rokKal 2024 and mcKal 3 give "2025" + "03" = "202503", matching the RRRRMM
            // format in the label.
            prrmm = ToString(rokKal + 1) + ToString(PadLeft(mcKal, 2, "0"));

            // Only this call passes prrmm in the slot after the operator, where most other calls
            // pass equal or "0".
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "prrmm", "", "", widocznosc, "Plan amortyzacji do RRRRMM", foreColor, backColor1, backColor2, gradientStyle, oper, prrmm, lessThen, greaterThen);

            // The field and parameter names are empty, so this checkbox, like the next one and
            // "umorz", is not bound to a column in the call.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", 1, "Drukować tylko podsumowanie", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analiza", "", "", 1, "Drukować analitycznie", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            // The choice list is an inline two-row query whose columns are named v and k, the same
            // pair every other choice query returns. "Bilansowo", one of the k texts, goes in the
            // slot where most calls pass equal.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'Bilansowo' as k union select 'P' as v, 'Podatkowo' as k", 1, maskEdit, "typam", "p.typam", "typam", widocznosc, "Typ amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, "Bilansowo", lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "konto", "konto", widocznosc, "Konto księgowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anrinw", "e.nrinw", "bnrinw", widocznosc, "Numer inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anazwa", "nazwa", "bnazwa", widocznosc, "Nazwa ŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The label lists the codes a user picks from; the k text joins the code and the
            // description with a space.
            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_rodzs", dropDownStyle, maskEdit, "aid_st_rodzs", "e.id_st_rodzs", "bid_st_rodzs", 3, "S-ŚT, W-Wyposaż. N-WNiP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // PostgreSQL DISTINCT ON keeps the first row for each kods in the ORDER BY. With prrmm
            // ascending and nulls last, a row that has a prrmm wins over one that has none.
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last", dropDownStyle, "C", "akods", "k.kods", "bkods", 3, "Klasyfikacja KŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupa", "grupa", "grupa", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aanalityka", "analityka", "banalityka", widocznosc, "Analityka 010/070", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_wlas order by k", dropDownStyle, maskEdit, "aid_st_wlas", "id_st_wlas", "bid_st_wlas", 3, "Typ własności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_fabryczny", "nr_fabryczny", "nr_fabryczny", widocznosc, "Numer fabryczny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Unlike the other checkboxes, this one passes a column (e.pozabil) together with "="
            // and "0", and uses drop-down style 3.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "pozabil", "e.pozabil", "", 1, "Ewidencja pozabilansowa ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            // The coalesce makes a row with no liquidation date compare as 2099-12-31 rather than
            // as null.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_datli", "coalesce(b_datli,'2099-12-31')", "b_datli", 1, "Data likwidacji ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dataf", "dataf", "dataf", 1, "Data nabycia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_dat1p", "b_dat1p", "b_dat1p", 1, "Data przyjęcia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "umorz", "", "", 1, "Drukuj zamortyzowane", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            // Ordering is by opis alone, so DISTINCT ON gives one entry per opis. Which kods ends
            // up in that entry's label is not fixed by the query. The two combos after this one
            // follow the same pattern.
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (opis) opis as v,opis||' '||kods as k from st_osoba order by v", dropDownStyle, "C", "aosoba", "osoba.opis", "bosoba", 3, "Osoba odpowiedzialna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_miejsce order by v", dropDownStyle, "C", "amiejsce", "miejsce.opis", "bmiejsce", 3, "Miejsce użytkowania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_dzial order by v", dropDownStyle, "C", "adzial", "dzial.opis", "bdzial", 3, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // For any other idfirm value, the list ends with the Dział combo above.
            if (idfirm == "DEM" || idfirm == "ODG" || idfirm == "WPK")
            {

                // These six text fields pass an e. column but an empty parameter name, and they
                // use the shared defaults for everything else.
                WARS("TextBox", maxLength, numLength , dotLength , choiceList , dropDownStyle , maskEdit , "nr_dzialki" , "e.nr_dzialki" , "" , widocznosc , "Numer działki" , foreColor , backColor1 , backColor2 , gradientStyle , oper, equal , lessThen, greaterThen);

                WARS("TextBox", maxLength, numLength , dotLength , choiceList , dropDownStyle , maskEdit , "wojewodztwo" , "e.wojewodztwo" , "" , widocznosc , "Województwo" , foreColor , backColor1 , backColor2 , gradientStyle , oper, equal , lessThen, greaterThen);

                WARS("TextBox", maxLength, numLength , dotLength , choiceList , dropDownStyle , maskEdit , "powiat" , "e.powiat" , "" , widocznosc , "Powiat" , foreColor , backColor1 , backColor2 , gradientStyle , oper, equal , lessThen, greaterThen);

                WARS("TextBox", maxLength, numLength , dotLength , choiceList , dropDownStyle , maskEdit , "gmina" , "e.gmina" , "" , widocznosc , "Gmina" , foreColor , backColor1 , backColor2 , gradientStyle , oper, equal , lessThen, greaterThen);

                WARS("TextBox", maxLength, numLength , dotLength , choiceList , dropDownStyle , maskEdit , "obreb" , "e.obreb" , "" , widocznosc , "Obręb" , foreColor , backColor1 , backColor2 , gradientStyle , oper, equal , lessThen, greaterThen);

                WARS("TextBox", maxLength, numLength , dotLength , choiceList , dropDownStyle , maskEdit , "miejscowosc" , "e.miejscowosc" , "" , widocznosc , "Miejscowość" , foreColor , backColor1 , backColor2 , gradientStyle , oper, equal , lessThen, greaterThen);

            }



        }
    }
}
