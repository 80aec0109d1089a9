namespace QualaTro.Report.F1.RozRankingi {
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;
    
    
    public partial class ROZLISTYRANK0 : QualaTro.Algor.ReportBase {
        
        public void A99() {
            base.d = base.DataNowS("yyyy-MM-dd");
            base.d = base.DataNowD();
            // These fields are shared defaults that later calls read. Changing one here changes
            // every call that passes the field and not a literal.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            // The visibility argument is 3 when this field is passed. Other calls pass 0, 1, 2 or
            // 3 directly.
            this.widocznosc = 3;
            this.varName = "kon";
            this.fieldName = "aa.konto";
            this.parName = "kkk";
            this.maxLength = 1000;
            this.numLength = 10;
            this.dotLength = 0;
            // Colours are written as "R;G;B" strings. The two background colours and gradientStyle
            // are passed unchanged to every call.
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            // This two-row union supplies value/text pairs for the "srt" list: '1' with
            // "Największe obroty" and '2' with "Najwięksi dłużnicy". Unlike the inline queries
            // below, it has no ordering column.
            this.st = "select \'1\' as v, \'Największe obroty\' as k union\r\n            \t select \'2\' as v, \'Najwięksi dłużnicy\' as k\r\n            \t\t";
            // The preset text "Największe obroty" equals the display text of row '1' in st, not
            // its value '1'.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.st, this.dropDownStyle, null, "srt", "", "", this.widocznosc, "Rodzaj wydruku", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "Największe obroty", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "syntet", "", "", 1, "Drukować analitycznie ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
            // The "o" column only fixes display order, so the options appear as B, A, B+A. The
            // preset "B bieżące" is the display text of the first row.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select \'B\' as v, \'B bieżące\' as k,1 as o union select \'A\' as v, \'A archiwum\' as k,2 as o union select \'B+A\' as v, \'B+A-Wszystko\' as k,3 as o order by o", 1, this.maskEdit, "a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "B bieżące", this.lessThen, this.greaterThen);
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select \'N\' as v, \'N należności\' as k, 1 as o union select \'Z\' as v, \'Z-zobowiązania\' as k, 2 as o  order by o ", 1, this.maskEdit, "n_z", "", "", 1, "N należności, Z zobowiązania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "N należności", this.lessThen, this.greaterThen);
            // Three rows, K, P and I, ordered by o. The preset text matches the K row.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select \'K\' as v, \'K kontrahent\' as k, 1 as o union select \'P\' as v, \'P-Pracownik\' as k, 2 as o union select \'I\' as v, \'I-Pozostałe\' as k,3 as o order by o ", 1, this.maskEdit, "kpi", "", "", 1, "K kontrahent,P pracownik ,I pozostałe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "K kontrahent", this.lessThen, this.greaterThen);
            // Value and text differ in type here: numeric 1 and 2 as values, '1' and '2' as text.
            // The preset is blank, taken from equal.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select 1 as v, \'1\' as k union select 2 as v, \'2\' as k ", 1, this.maskEdit, "f12", "", "", 1, "1-Nierozliczone, 2-rozliczone", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Offers only the codes B and T, with no preset.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select \'B\' as v, \'B\' as k union select \'T\' as v, \'T\' as k ", 1, this.maskEdit, "bwf", "", "", 1, "Sprawdzić wystąpienie faktury B-Brak, T-faktury ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // This call passes visibility 0 and a preset of "2". The label ties 1 to account and 2
            // to name.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select \'1\' as v, \'1\' as k union select \'2\' as v, \'2\' as k", 1, this.maskEdit, "sortg", "", "", 0, "Sort główny  1 konto,     2-nazwa  ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "2", this.lessThen, this.greaterThen);
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select \'1\' as v, \'1\' as k union select \'2\' as v, \'2\' as k", 1, this.maskEdit, "sortf", "", "", 1, "Sort faktury 1 termin pł. 2- mc obl", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The three calendar calls pass 3 in the position where the combo calls pass
            // dropDownStyle. Only "dzien" gets a preset, which is d.
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "dzien", "", "", 3, "Raport na dzień", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.d, this.lessThen, this.greaterThen);
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "d_fak", "", "", 3, "Data faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "d_zap", "", "", 3, "Data zapłaty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "d_ter", "", "", 3, "Termin płatności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "r_kalf", "", "", 2, "Rok wystawienia faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "m_kalf", "", "", 2, "M-c wystawienia faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "r_kalz", "", "", 2, "Rok dokonania zapłaty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "m_kalz", "", "", 2, "M-c dokonania zapłaty", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Only five TextBox calls fill the two positions after the name, each with the
            // parameter name itself: "konto", "nr_dowodu", "nip", "naz_kon" and "miejsce_kon".
            // These five also pass the shared visibility of 3. The other TextBox calls leave those
            // positions empty and pass 1.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "konto", "konto", "konto", this.widocznosc, "Konto księgowe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nr_dowodu", "nr_dowodu", "nr_dowodu", this.widocznosc, "Numer faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "opis", "", "", 1, "Opis na fakturze", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "sd", "", "", 1, "Rejestr sd", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nr_zlece", "", "", 1, "Zlecenie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nr_akwiz", "", "", 1, "Akwizytor", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "nip", "nip", "nip", this.widocznosc, "NIP", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "naz_kon", "naz_kon", "naz_kon", this.widocznosc, "Skrót kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "miejsce_kon", "miejsce_kon", "miejsce_kon", this.widocznosc, "Miejscowość kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Two-code list, A or Z, without an ordering column and with no preset.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select \'A\' as v, \'A\' as k union select \'Z\' as v, \'Z\' as k", 1, this.maskEdit, "zl_ak", "", "", 1, "Drukować :  A akwizytor Z zlecenie", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "odset", "", "", 1, "Drukować kolumny z odsetkami ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, "1", this.lessThen, this.greaterThen);
            // These four amount entries pass 10 and 2 in the length and decimal positions instead
            // of the shared 10 and 0. They also pass visibility 0.
            this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "sodset", "", "", 0, "Suma odsetek", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "saldo_fak", "", "", 0, "Saldo faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "skonta", "", "", 0, "Saldo konta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "skompen", "", "", 0, "Saldo N i Z kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
        }
    }
}
