/*
 * Declares the amortisation-plan report's parameter form by registering one control after another
 * through WARS. Shared fields are set first and serve as the common arguments for every later
 * call. Only the end-period default is computed. Lookup lists come from inline SQL. A fixed set of
 * plot-location fields is added only for three idfirm codes.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
    /// <summary>
    /// Plan amortyzacji - parametry raportu
    /// </summary>
    public partial class PLANAM1 : ReportBase
    {
        /// <summary>
        /// Registers the controls in the order they are called: the period first, then print
        /// options, then filters.
        /// </summary>
        public void A99()
        {
            // These fields are passed into almost every WARS call below. Changing one here changes
            // all controls that do not override that argument with a literal.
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
            // Colours are semicolon-separated triples of three numbers. Every call passes the same
            // foreground colour and the same two background colours.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Builds the default period as RRRRMM: rokKal plus one, followed by mcKal left-padded
            // with zeros to two characters. For example, month 3 becomes "03", giving the next
            // year followed by 03.
            prrmm = ToString(rokKal + 1, null) + ToString(PadLeft(mcKal, 2, "0"), null);

            // prrmm is passed in the argument slot that the filter fields fill with equal, so the
            // period box starts with the computed value.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "prrmm", "", "", widocznosc, "Plan amortyzacji do RRRRMM", foreColor, backColor1, backColor2, gradientStyle, oper, prrmm, lessThen, greaterThen);
            // The two print-option checkboxes pass "=" and "0" in the oper and equal slots and a
            // literal visibility of 1 instead of widocznosc (3).
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", 1, "Drukować tylko podsumowanie", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "szczegol", "", "", 1, "Drukować analitycznie", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // The choice list is a two-row SQL union where v is the stored code and k the shown
            // text. The initial value passed is the text "Bilansowo", not the code 'B'. This call
            // also overrides dropDownStyle with 1.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'Bilansowo' as k union select 'P' as v, 'Podatkowo' as k", 1, maskEdit, "typam", "p.typam", "typam", widocznosc, "Typ amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, "Bilansowo", lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anrinw", "e.nrinw", "bnrinw", widocznosc, "Numer inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anazwa", "nazwa", "bnazwa", widocznosc, "Nazwa ŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Lookup combos pair an id (v) with a label made by joining kods and opis with the SQL
            // || operator. Their visibility is a literal 3.
            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_rodzs", dropDownStyle, maskEdit, "aid_st_rodzs", "e.id_st_rodzs", "bid_st_rodzs", 3, "S-ŚT, W-Wyposaż. N-WNiP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // DISTINCT ON (kods) keeps only the first row per code under the ORDER BY. That row is
            // the one with the lowest prrmm, with null prrmm rows sorted last. This call also sets
            // maskEdit to "C".
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last", dropDownStyle, "C", "akods", "k.kods", "bkods", 3, "Klasyfikacja KŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "grupa", "grupa", "grupa", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aanalityka", "analityka", "banalityka", widocznosc, "Analityka 010/070", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_wlas order by k", dropDownStyle, maskEdit, "aid_st_wlas", "id_st_wlas", "bid_st_wlas", 3, "Typ własności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_fabryczny", "nr_fabryczny", "nr_fabryczny", widocznosc, "Numer fabryczny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Unlike the other checkboxes, this one filters on a table column (e.pozabil) and
            // overrides dropDownStyle with 3.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "pozabil", "e.pozabil", "", 1, "Ewidencja pozabilansowa ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // The field expression replaces a null liquidation date with a fixed far-future date,
            // so rows without a liquidation date still get a comparable value.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_datli", "coalesce(b_datli,'2099-12-31')", "b_datli", 1, "Data likwidacji ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dataf", "dataf", "dataf", 1, "Data nabycia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_dat1p", "b_dat1p", "b_dat1p", 1, "Data przyjęcia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // DISTINCT ON (opis) with ordering by v yields one entry per description, keyed by the
            // description text itself rather than an id. The same pattern is used for place and
            // department.
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (opis) opis as v,opis||' '||kods as k from st_osoba order by v", dropDownStyle, "C", "aosoba", "osoba.opis", "bosoba", 3, "Osoba odpowiedzialna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_miejsce order by v", dropDownStyle, "C", "amiejsce", "miejsce.opis", "bmiejsce", 3, "Miejsce użytkowania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (opis)  opis as v,opis||' '||kods as k from st_dzial order by v", dropDownStyle, "C", "adzial", "dzial.opis", "bdzial", 3, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // These plot-location text fields are registered only when idfirm equals one of the
            // three listed codes. Each passes an empty string as the parName argument.
            if (idfirm == "DEM" || idfirm == "ODG" || idfirm == "WPK")
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_dzialki", "e.nr_dzialki", "", widocznosc, "Numer działki", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wojewodztwo", "e.wojewodztwo", "", widocznosc, "Województwo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "powiat", "e.powiat", "", widocznosc, "Powiat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "gmina", "e.gmina", "", widocznosc, "Gmina", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "obreb", "e.obreb", "", widocznosc, "Obręb", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejscowosc", "e.miejscowosc", "", widocznosc, "Miejscowość", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
        }
    }
}
