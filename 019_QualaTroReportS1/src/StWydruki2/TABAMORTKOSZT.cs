/*
 * Builds a report's parameter form by calling WARS once per filter control. Shared settings are
 * assigned to class fields first, and each call then passes them along with its own control kind,
 * choice list, three names, label and preset slot. Most calls reuse the shared values unchanged,
 * while some override the dropdown style, mask, visibility, operator or value slot with literals.
 * Four choice lists come from SQL queries. Seven extra text filters are added only when idfirm
 * holds one of three company codes.
 */
namespace QualaTro.Report.S1.StWydruki2
{
    public partial class TABAMORTKOSZT : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing. Its whole effect lies in the field assignments below
        /// and the WARS calls that read them.
        /// </summary>
        public void A99()
        {
            // Pole wyboru kwerendy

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
            // Colours are semicolon-separated triples held in strings. Every call passes the same
            // three colours together with gradientStyle 0.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            // The operator and comparison slots start empty. A call that needs an operator or a
            // preset value puts a literal in place of oper or equal.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The choice list is two literal rows whose value and label are the same letter. UNION
            // drops duplicate rows and guarantees no order. Dropdown style 1 replaces the shared
            // 0, and "B" goes in the slot the later calls fill with equal.
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 'B' as v, 'B' as k union select 'P' as v, 'P' as k",
            1, maskEdit, "atypam",
            "typam", "btypam", widocznosc, "Typ amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, "B", lessThen,
            greaterThen);

            // rok, which is not set in this method, is passed in the slot where other calls pass
            // equal.
            WARS("Currency", maxLength, numLength, dotLength, choiceList,
            dropDownStyle, maskEdit, "rok",
            "rok", "rok", widocznosc, "Rok", foreColor, backColor1, backColor2, gradientStyle, oper, rok, lessThen,
            greaterThen);        
            
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "anrinw",
                "nrinw", "bnrinw", widocznosc, "Numer inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "anazwa",
                "nazwa", "bnazwa", widocznosc, "Nazwa ŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                // Each row's value is the id, and its label joins kods and opis with a space using
                // the || string operator.
                WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_rodzs",
                dropDownStyle, maskEdit, "aid_st_rodzs",
                "id_st_rodzs", "bid_st_rodzs", 3, "S-ŚT, W-Wyposaż. N-WNiP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                // DISTINCT ON (kods), with the ORDER BY, keeps one row per kods: the one with the
                // smallest prrmm, or a null-prrmm row only if no other exists. For example, rows
                // with prrmm null and 5 for one kods yield the row with 5. This call also passes
                // mask "C" instead of the shared empty mask.
                WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last",
                dropDownStyle, "C", "akods",
                "kods", "bkods", 3, "Klasyfikacja KŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "grupa",
                "grupa", "grupa", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "aanalityka",
                "analityka", "banalityka", widocznosc, "Analityka 010/070", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_wlas order by k",
                dropDownStyle, maskEdit, "aid_st_wlas",
                "id_st_wlas", "bid_st_wlas", 3, "Typ własności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "nr_fabryczny",
                "nr_fabryczny", "nr_fabryczny", widocznosc, "Numer fabryczny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                // This check box and the pozabil one pass 3 as dropdown style and 1 as visibility
                // instead of the shared 0 and 3.
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList,
                3, maskEdit, "likwidacja",
                "likwidacja", "likwidacja", 1, "Drukować zlikwidowane", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                WARS("Currency", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "umrok",
                "umrok", "umrok", 1, "Amortyzacja roczna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);

                // This call names a qualified column, leaves its last name empty, and pairs the
                // literal operator "=" with the value "0" in place of the shared empty slots.
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList,
                3, maskEdit, "pozabil",
                "xx.pozabil", "", 1, "Ewidencja pozabilansowa ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen,
                greaterThen);

                // coalesce maps a null b_datli to 2099-12-31. Rows without that date therefore
                // still satisfy the ">=" comparison against rok.
                WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList,
                dropDownStyle, maskEdit, "b_datli",
                "coalesce(b_datli,'2099-12-31')", "b_datli", 1, "Data likwidacji ", foreColor, backColor1, backColor2, gradientStyle, ">=", rok, lessThen,
                greaterThen);

                // Only the three listed idfirm codes get these seven text filters. For any other
                // code, the form ends with the date filter above.
                if (idfirm == "DEM" || idfirm == "ODG" || idfirm == "WPK")
                {
                    // Like the pozabil call, each filter in this group passes an empty string as
                    // its last name.
                    WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                    dropDownStyle, maskEdit, "nrinw_2",
                    "nrinw_2", "", widocznosc, "Numer inwentarzowy 2", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                    greaterThen);

                    WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                    dropDownStyle, maskEdit, "nr_dzialki",
                    "nr_dzialki", "", widocznosc, "Numer działki", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                    greaterThen);

                    WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                    dropDownStyle, maskEdit, "wojewodztwo",
                    "wojewodztwo", "", widocznosc, "Województwo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                    greaterThen);

                    WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                    dropDownStyle, maskEdit, "powiat",
                    "powiat", "", widocznosc, "Powiat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                    greaterThen);

                    WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                    dropDownStyle, maskEdit, "gmina",
                    "gmina", "", widocznosc, "Gmina", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                    greaterThen);

                    WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                    dropDownStyle, maskEdit, "obreb",
                    "obreb", "", widocznosc, "Obręb", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                    greaterThen);

                    WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                    dropDownStyle, maskEdit, "miejscowosc",
                    "miejscowosc", "", widocznosc, "Miejscowość", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                    greaterThen);
                }
            }
        }
    };
}
