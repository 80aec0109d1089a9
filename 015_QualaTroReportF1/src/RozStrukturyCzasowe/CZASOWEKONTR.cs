/*
 * Declares the input fields of a report, one call per field. The labels cover current or archived
 * data, receivables or liabilities, the kind of counterparty, day-range thresholds, dates, invoice
 * data and counterparty data. A99 first sets shared fields on the class, such as lengths, colour
 * strings and empty strings. It then calls WARS once per input with the same twenty-argument
 * shape: a control kind, three lengths, a choice list or SQL query, a style number, a mask, three
 * names, an integer, a label, three colours, a gradient style, and four trailing values. Each call
 * reads the shared fields when it runs, so changing one of them changes every later call that
 * passes it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyCzasowe
{
    public partial class CZASOWEKONTR : ReportBase
    {
        public void A99()
        {
            x = 1 ;
            // d is passed later as the value in the eighteenth position of the "dzien" calendar
            // entry, so that entry starts from the string built here with the pattern "yyyyMMdd".
            d = DataNowS("yyyyMMdd");
            // These empty values are shared defaults for every call that does not pass its own SQL
            // query, style number or mask in the same positions.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // widocznosc is passed as the eleventh argument only for konto, nr_dowodu, nip,
            // naz_kon and miejsce_kon. Other calls pass a literal 0, 1, 2 or 3 there.
            widocznosc =  3;
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
            // Every call passes these three lengths, except saldo_fak, which passes 10 and 2 in
            // place of numLength and dotLength.
            maxLength = 1000;
            numLength = 10;
            dotLength = 0;
            // The colours are written as three semicolon-separated numbers. Only the konto entry
            // passes a different second colour ("255;119;81").
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle=  0;
            // All four start empty. Wherever equal fills the eighteenth position, that entry gets
            // an empty string there instead of a default.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
               // Each combo query returns a value v, a display text k and an order key o. The rows
               // are sorted by o, so here they come out as B, A, B+A. The eighteenth argument, "B
               // bieżące", is the k text of the first row, not its v value.
               WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o", 1, maskEdit,"a_b", "", "", 1 ,"B-Bieżące,A-Archiwum ,B+A-Wszystko", foreColor, backColor1, backColor2, gradientStyle, oper, "B bieżące", lessThen, greaterThen);
               // Same shape as above with two rows, N then Z. The eighteenth argument is again the
               // k text of the first row.
               WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ", 1,maskEdit ,"n_z", "", "", 1,"N należności, Z zobowiązania" ,foreColor,backColor1,backColor2,gradientStyle,oper,"N należności",lessThen,greaterThen);
               WARS("ComboBox", maxLength, numLength, dotLength, "select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'I' as v, 'I-Pozostałe' as k,3 as o order by o ",1,maskEdit,"kpi", "", "",1 ,"K kontrahent,P pracownik ,I pozostałe" ,foreColor,backColor1,backColor2,gradientStyle,oper,"K kontrahent",lessThen,greaterThen);
               // Here v is numeric while k is its text form. The eighteenth argument "1" matches
               // k, and the query has no o column.
               WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v, '1' as k union select 2 as v, '2' as k ",1,maskEdit,"f12", "", "",1 ,"1-Nierozliczone, 2-rozliczone" ,foreColor,backColor1,backColor2,gradientStyle,oper,"1",lessThen,greaterThen);
               // This combo and the two sort combos below pass equal (empty) in the eighteenth
               // position, unlike the combos above.
               WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B' as k union select 'T' as v, 'T' as k ",1,maskEdit,"bwf", "", "",1 ,"Sprawdzić wystąpienie faktury B-Brak, T-faktury " ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
               WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k",1,maskEdit,"sortg", "", "",1 ,"Sort główny  1 konto,     2-nazwa  " ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
               WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k",1,maskEdit,"sortf", "", "",1 ,"Sort faktury 1 termin pł. 2- mc obl" ,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
               // d0 through d5 pass integers 1, 30, 60, 90, 180 and 365 in the eighteenth
               // position. These form ascending thresholds labelled as day counts, so reordering
               // the calls or values changes which label gets which number.
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"d0", "", "",1,"Ilość dni od", foreColor,backColor1,backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"d1", "", "",1,"Ilość dni I", foreColor,backColor1,backColor2, gradientStyle, oper, 30, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"d2", "", "",1,"Ilość dni II", foreColor,backColor1,backColor2, gradientStyle, oper, 60, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"d3", "", "",1,"Ilość dni III", foreColor,backColor1,backColor2, gradientStyle, oper, 90, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"d4", "", "",1,"Ilość dni IV", foreColor,backColor1,backColor2, gradientStyle, oper, 180, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"d5", "", "",1,"Ilość dni v", foreColor,backColor1,backColor2, gradientStyle, oper, 365, lessThen, greaterThen);
               // Calendar entries pass 3 both as the style number (sixth argument) and as the
               // eleventh argument. Only "dzien" gets d as its value; the other calendars get
               // equal.
               WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,"dzien", "", "",3,"Raport na dzień", foreColor,backColor1,backColor2, gradientStyle, oper, d, lessThen, greaterThen);
               WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,"d_fak", "", "",3,"Data faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,"d_zap", "", "",3,"Data zapłaty", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,"d_ter", "", "",3,"Termin płatności", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               // The year and month entries use the Currency kind with 2 as the eleventh argument
               // and the shared lengths 10 and 0.
               WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"r_kalf", "", "",2,"Rok wystawienia faktury", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"m_kalf", "", "",2,"M-c wystawienia faktury", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"r_kalz", "", "",2,"Rok dokonania zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"m_kalz", "", "",2,"M-c dokonania zapłaty", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               // Overrides the shared numLength and dotLength with 10 and 2. Its eleventh argument
               // is 3, like the calendar entries.
               WARS("Currency", maxLength,  10, 2, choiceList, dropDownStyle, maskEdit, "saldo_fak", "", "",3,"Saldo faktury", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               // From here on the TextBox entries pass null as the mask instead of the shared
               // empty maskEdit. Entries with widocznosc repeat their own name in the two
               // following name positions.
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "konto", "konto", widocznosc,"Konto księgowe", foreColor,  "255;119;81" , backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,null, "nr_dowodu", "nr_dowodu", "nr_dowodu", widocznosc,"Numer faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,null, "opis", "", "",1,"Opis na fakturze", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,"sd", "", "",1,"Rejestr sd", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,"nr_zlece", "", "",1,"Zlecenie", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,"nr_akwiz", "", "",1,"Akwizytor", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,"nip", "nip", "nip",widocznosc,"NIP", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,null, "naz_kon", "naz_kon", "naz_kon",widocznosc,"Skrót kontrahenta", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,null, "miejsce_kon", "miejsce_kon","miejsce_kon", widocznosc,"Miejscowość kontrahenta", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               // Both balance entries pass 0 as the eleventh argument, as does the first CheckBox
               // below.
               WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skonta", "", "",0,"Saldo konta", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skompen", "", "",0,"Saldo N i Z kontrahenta", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               // CheckBox values are passed as strings: "0" for the interest option and "1" for
               // the invoice-detail option.
               WARS("CheckBox", maxLength,numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "",0,"Liczyć odsetki ?", foreColor,backColor1,backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
               WARS("CheckBox", maxLength, numLength,dotLength, choiceList, dropDownStyle, maskEdit, "sumfak", "", "",1,"Analityka faktury", foreColor,backColor1,backColor2, gradientStyle, oper, "1", lessThen, greaterThen);
               // These three entries repeat their name in the two following name positions, like
               // the widocznosc entries, but pass a literal 1 as the eleventh argument instead of
               // widocznosc.
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,null, "kat_priorytet", "kat_priorytet","kat_priorytet", 1,"Priorytet", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength,numLength, dotLength, choiceList, dropDownStyle,null, "kod", "kod", "kod",1,"Kod pocztowy kontrahenta", foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
               WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,"nr_kon_pr_zl", "nr_kon_pr_zl", "nr_kon_pr_zl",1,"Nr kontrahenta / pracownika",  foreColor,backColor1,backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
    }
}
