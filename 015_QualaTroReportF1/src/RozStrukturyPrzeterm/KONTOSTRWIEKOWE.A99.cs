/*
 * Builds the input form for a report on invoice balances split into day ranges. A99 first assigns
 * shared preset fields, then calls WARS once per input in display order, handing each call a
 * control kind, size settings, a choice source, a parameter name, a label, colours and a default
 * value. Calls read the preset fields at call time, so a preset change reaches every call that
 * passes that field rather than a literal. ComboBox inputs take their options from inline SQL
 * selects; text, date, amount and check box inputs take literal defaults.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.F1.RozStrukturyPrzeterm
{
    public partial class KONTOSTRWIEKOWE : ReportBase
    {
        /// <summary>
        /// Only assigns presets and registers inputs; nothing here reads user values back, so the
        /// order of WARS calls is the order inputs are declared.
        /// </summary>
        public void A99()
        {
            #region preset options
            x = 1;
            // Today's date as an eight-digit year-month-day string; it becomes the default of the
            // "dzien" calendar input below.
            d = DataNowS("yyyyMMdd");
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            // maxLength 1000, numLength 10 and dotLength 0 go to every WARS call here, except
            // saldo_fak, which passes its own numbers in place of the last two.
            varName = "kon"; fieldName = "aa.konto"; parName = "kkk"; maxLength = 1000; numLength = 10; dotLength = 0;
            // Colours are semicolon-separated red;green;blue triples, passed unchanged to every
            // call.
            foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0;
            // All four are empty strings; "equal" doubles as the default value for most text, date
            // and amount inputs, so those inputs start blank.
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            #endregion

            // The extra "o" column exists only for ORDER BY; UNION alone gives no guaranteed row
            // order, so without it B, A and B+A could appear shuffled. The default passed is the
            // display text "B bieżące", not the code "B".
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o", 1, maskEdit , "a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko", foreColor, backColor1, backColor2, gradientStyle, oper, "B bieżące", lessThen, greaterThen);
            
            // Same pattern as a_b: two options ordered by "o", and the default is the display text
            // "N należności" rather than the code "N".
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ", 1, maskEdit , "n_z", "", "", 1, "N należności, Z zobowiązania", foreColor, backColor1, backColor2, gradientStyle, oper, "N należności", lessThen, greaterThen);

            // Three options ordered 1 to 3 by "o"; default again matches the display text of the
            // first row.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'I' as v, 'I-Pozostałe' as k,3 as o order by o ", 1, maskEdit , "kpi", "", "", 1, "K kontrahent,P pracownik ,I pozostałe", foreColor, backColor1, backColor2, gradientStyle, oper, "K kontrahent", lessThen, greaterThen);

            // Values here are numbers, not quoted strings, and there is no ordering column, so the
            // row order rests on the database; the default is the string "1".
            WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v, '1' as k union select 2 as v, '2' as k ", 1, maskEdit , "f12", "", "", 1, "1-Nierozliczone, 2-rozliczone", foreColor, backColor1, backColor2, gradientStyle, oper, "1", lessThen, greaterThen);
            
            // Passes an empty default, unlike the combos above, which each name a starting option.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B' as k union select 'T' as v, 'T' as k ", 1, maskEdit , "bwf", "", "", 1, "Sprawdzić wystąpienie faktury B-Brak, T-faktury ", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
            
            // Codes are the strings '1' and '2' with no ordering column; the default is empty.
            WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit , "sortg2", "", "", 1, "Sort główny  1 konto,     2-nazwa  ", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
            
            WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit , "sortf2", "", "", 1, "Sort faktury 1 termin pł. 2- mc obl", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
            
            // Six day limits d0 to d5 with defaults 1, 30, 60, 90, 180 and 365, passed as integers
            // where other inputs pass strings; each later default is larger than the one before
            // it.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d0", "", "", 1, "Ilość dni od", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d1", "", "", 1, "Ilość dni I", foreColor, backColor1, backColor2, gradientStyle, oper, 30, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d2", "", "", 1, "Ilość dni II", foreColor, backColor1, backColor2, gradientStyle, oper, 60, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d3", "", "", 1, "Ilość dni III", foreColor, backColor1, backColor2, gradientStyle, oper, 90, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d4", "", "", 1, "Ilość dni IV", foreColor, backColor1, backColor2, gradientStyle, oper, 180, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d5", "", "", 1, "Ilość dni v", foreColor, backColor1, backColor2, gradientStyle, oper, 365, lessThen, greaterThen);

            // Calendar inputs pass 3 where other kinds pass dropDownStyle (0) and 3 in the integer
            // slot before the label; this one defaults to today's date from d.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dzien", "", "", 3, "Raport na dzień", foreColor, backColor1, backColor2, gradientStyle, oper, d, lessThen, greaterThen);

            // Invoice, payment and due date inputs all default to "equal", which is empty.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_fak", "", "", 3, "Data faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_zap", "", "", 3, "Data zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "d_ter", "", "", 3, "Termin płatności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Year and month of invoice issue, passed as Currency inputs with 2 in the integer
            // slot and empty defaults.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_kalf", "", "", 2, "Rok wystawienia faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "m_kalf", "", "", 2, "M-c wystawienia faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Same layout as the invoice year and month pair, applied to the payment year and
            // month.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_kalz", "", "", 2, "Rok dokonania zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "m_kalz", "", "", 2, "M-c dokonania zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The only call that passes literal sizes: 10 matches numLength, but 2 replaces
            // dotLength's 0.
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "saldo_fak", "", "", 3, "Saldo faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);



            // Text filters tied to a column pass null instead of maskEdit and repeat the name in
            // the next two string slots; widocznosc supplies 3 for the integer slot.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "konto", "konto", widocznosc, "Konto księgowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_dowodu", "nr_dowodu", "nr_dowodu", widocznosc, "Numer faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Unlike konto, these filters leave the two slots after the name empty and pass 1
            // instead of widocznosc.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "opis", "", "", 1, "Opis na fakturze", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sd", "", "", 1, "Rejestr sd", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_zlece", "", "", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_akwiz", "", "", 1, "Akwizytor", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            

            // Same layout as konto: the name repeated three times and widocznosc (3) in the
            // integer slot.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nip", "nip", "nip", widocznosc, "NIP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "naz_kon", "naz_kon", "naz_kon", widocznosc, "Skrót kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "miejsce_kon", "miejsce_kon", "miejsce_kon", widocznosc, "Miejscowość kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);



            // Both balance inputs pass 0 in the integer slot, where most earlier inputs pass 1, 2
            // or 3.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle,maskEdit, "skonta", "", "", 0, "Saldo konta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skompen", "", "", 0, "Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Check box defaults are the strings "0" and "1"; "odset" starts unticked and also
            // passes 0 in the integer slot.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "", 0, "Liczyć odsetki ?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);

            // "sumfak" starts ticked ("1") and passes 1 in the integer slot, unlike "odset".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sumfak", "", "", 1, "Analityka faktury", foreColor, backColor1, backColor2, gradientStyle, oper, "1", lessThen, greaterThen);



            // Repeats the name like konto but passes 1 rather than widocznosc in the integer slot.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kat_priorytet", "kat_priorytet", "kat_priorytet", 1, "Priorytet", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Postal code and partner number follow the kat_priorytet layout: the name three times
            // and 1 in the integer slot.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kod", "kod", "kod", 1, "Kod pocztowy kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_kon_pr_zl", "nr_kon_pr_zl", "nr_kon_pr_zl", 1, "Nr kontrahenta / pracownika", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
    }
}
