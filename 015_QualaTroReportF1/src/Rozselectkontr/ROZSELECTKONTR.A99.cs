/*
 * Builds this report's list of parameters. A99 first fills shared default fields, then makes one
 * WARS call per parameter. Each call passes a control kind (ComboBox, TextBox, MonthCalendar or
 * Currency), lengths, a choice source, a name, a label, colours and a preset value. The shared
 * fields are written before the first call because the calls read them as arguments. Calls that
 * need other values pass literals in place of a field. The order of the calls is the order in
 * which the parameters are handed on.
 */
using Microsoft.CSharp;

namespace QualaTro.Report.F1.Rozselectkontr
{
    public partial class ROZSELECTKONTR : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing; all of its effect goes through the inherited fields
        /// it assigns and the WARS calls, each of which gets this as its first argument.
        /// </summary>
        public void A99()
        {
            d = DataNowS("yyyy-MM-dd");
            // d keeps the DataNowD result, and it is passed in the preset-value position of the
            // dzien calendar below.
            d = DataNowD();
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
            maxLength = 1000;
            numLength = 10;
            dotLength = 0;
            // Colours are strings of three numbers split by semicolons. These three fields are the
            // colours every call below uses unless it passes its own literal, as konto does for
            // the first back colour and nr_kon_pr_zl does for the fore colour.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Combo choices come from a SQL select that unions one row per option: v is the value,
            // k the shown text and o the sort key. ORDER BY o keeps the options in the listed
            // sequence B, A, B+A. The text passed where other calls pass equal, here B bieżące, is
            // the k text of the first row.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o", 1, maskEdit, "a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko", foreColor, backColor1, backColor2, gradientStyle, oper, "B bieżące", lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ", 1, maskEdit, "n_z", "", "", 1, "N należności, Z zobowiązania", foreColor, backColor1, backColor2, gradientStyle, oper, "N należności", lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'I' as v, 'I-Pozostałe' as k,3 as o order by o ", 1, maskEdit, "kpi", "", "", 1, "K kontrahent,P pracownik ,I pozostałe", foreColor, backColor1, backColor2, gradientStyle, oper, "K kontrahent", lessThen, greaterThen);
            // These two selects carry only v and k, with no o column and no ORDER BY. They also
            // pass the empty equal instead of a preset text, unlike the three combos before them.
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 1 as v, '1' as k union select 2 as v, '2' as k ", 1, maskEdit, "f12", "", "", 1, "1-Nierozliczone, 2-rozliczone", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B' as k union select 'T' as v, 'T' as k ", 1, maskEdit, "bwf", "", "", 1, "Sprawdzić wystąpienie faktury B-Brak, T-faktury ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // TextBox calls pass null where the others pass maskEdit, and pass dropDownStyle,
            // which is 0, where the combos pass 1 and the calendars pass 3.
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rok_mc", "", "", widocznosc, "Uwzględnić rozrachunki do ROK | MC ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // All four MonthCalendar calls pass 3 in both the dropDownStyle and the widocznosc
            // positions. Only dzien gets a preset value (d); d_ter passes null there, and the
            // other two pass the empty equal.
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dzien", "", "", 3, "Raport na dzień", foreColor, backColor1, backColor2, gradientStyle, oper, d, lessThen, greaterThen);
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_fak", "", "", 3, "Data faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_zap", "", "", 3, "Data zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_ter", "", "", 3, "Termin płatności", foreColor, backColor1, backColor2, gradientStyle, oper, null, lessThen, greaterThen);
            // The year and month fields for invoice and payment use the Currency kind with the
            // shared lengths, 10 digits and 0 decimals. They pass 2 in the position where other
            // calls pass widocznosc.
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_kalf", "", "", 2, "Rok wystawienia faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "m_kalf", "", "", 2, "M-c wystawienia faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_kalz", "", "", 2, "Rok dokonania zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "m_kalz", "", "", 2, "M-c dokonania zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // saldo_fak replaces the shared lengths with the literals 10 and 2, so it is the only
            // call here that passes a non-zero decimal count.
            WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "saldo_fak", "", "", 3, "Saldo faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // TextBoxes that repeat their name in the two following arguments pass widocznosc,
            // which is 3. Those with empty strings there, opis through nr_akwiz, pass 1 instead.
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "konto", "konto", widocznosc, "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_dowodu", "nr_dowodu", "nr_dowodu", widocznosc, "Numer faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "w_par", "w_par", "w_par", widocznosc, "Wyr.parowania/numer faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "opis", "", "", 1, "Opis na fakturze", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sd", "", "", 1, "Rejestr sd", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_zlece", "", "", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_akwiz", "", "", 1, "Akwizytor", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nip", "nip", "nip", widocznosc, "NIP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "naz_kon", "naz_kon", "naz_kon", widocznosc, "Skrót kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "miejsce_kon", "miejsce_kon", "miejsce_kon", widocznosc, "Miejscowość kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kat_priorytet", "kat_priorytet", "kat_priorytet", widocznosc, "Priorytet", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kod", "kod", "kod", widocznosc, "Kod pocztowy kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The last parameter differs from the other TextBoxes only in its fore colour literal,
            // 250;120;0, used in place of the shared foreColor.
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_kon_pr_zl", "nr_kon_pr_zl", "nr_kon_pr_zl", widocznosc, "Nr kontrahenta / pracownika", "250;120;0", backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
    }
}
