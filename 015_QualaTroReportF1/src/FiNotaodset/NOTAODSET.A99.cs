/*
 * Sets up the inputs for one report. A99 first assigns a set of shared fields, then makes a series
 * of WARS calls, each passing a control kind, a list source (a SQL query or the empty choiceList),
 * a key, a label and default values. It then resets a few flags and finishes with RunAlgor. The
 * order matters: the shared fields must be set before the WARS calls that read them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset {
    public partial class NOTAODSET : ReportBase {
        public void A99() {
            d = DataNowS("yyyy-MM-dd");
            // These shared fields are read by nearly every WARS call below, so changing one here
            // changes every call that passes it. The calls that need other values pass their own
            // literals in the same slot.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
            // maxLength, numLength and dotLength are passed to all calls, but the two sum fields
            // near the end pass their own 10 and 2 in place of numLength and dotLength.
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
            // The union query gives three rows, a, b and c, each with a v column and a k text
            // column.
            sel_rodz_rap = "select 'a' as v, 'Nota odsetkowa' as k union select 'b' as v, 'Zestawienie not odsetkowych' as k union select 'c' as v, 'Zestawienie wysyłki not odsetkowych' as k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodz_rap, 1, maskEdit, "rodz_rap", "", "", 1, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            sel_rodz_fakt = "select 'a' as v, 'Nota z faktur zapłaconych' as k union select 'b' as v, 'Nota z faktur niezapłaconych' as k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodz_fakt, 1, maskEdit, "rodz_fakt", "", "", 1, "Rodzaj noty odsetkowej", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Unlike most calls, this one passes null in the maskEdit slot and a literal title
            // where the others pass equal.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "tytul", "", "", widocznosc, "Tytuł noty", foreColor, backColor1, backColor2, gradientStyle, oper, "Nota odsetkowa", lessThen, greaterThen);
            // The two rows are built from rokKal and mcKal: one is '#/' followed by the year, the
            // other '#/' followed by the month, a slash and the year. The same string is used for
            // both v and k.
            sel_rodz_nr = "select '#/" + ToString(rokKal) + "' as v, '#/" + ToString(rokKal) + "' as k  union select '#/" + ToString(mcKal) + "/" + ToString(rokKal) + "' as v, '#/" + ToString(mcKal) + "/" + ToString(rokKal) + "' as k ";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodz_nr, 1, maskEdit, "rodz_nr", "", "", 1, "Rodzaj numeracji noty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The literal 1 in the equal slot stands in for the empty equal that other calls pass.
            // The iledni and kopia calls do the same with 14 and 1.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr", "", "", 1, "Numer początkowy  noty", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
            // coalesce turns a null bank_vat into false, so rows with no flag set stay in the
            // list. Only rows where bank_vat is true are left out.
            sel_banki = "select id as v, kods as k,opis as o from sl_bank where coalesce(bank_vat,false)=false order by k";
            // This call passes its own fixed colour strings instead of backColor1 and backColor2.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_banki, 1, maskEdit, "id_sl_bank", "", "", widocznosc, "Rachunek bankowy", foreColor, "190;180;160", "190;180;160", gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "iledni", "", "", widocznosc, "Liczba dni do zapłaty odsetek", foreColor, backColor1, backColor2, gradientStyle, oper, 14, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "zapis", "", "", widocznosc, "Zrobić zapis do bazy  wezwań (T/N)?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rokmc_zapis", "", "", widocznosc, "Zapis do bazy do  ROK | MC ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kopia", "", "", 1, "Ilość kopii", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
            // The query is written inline rather than kept in a field. Each k joins osoba and
            // real_name with a space, and the rows are sorted by real_name.
            WARS("ComboBox", maxLength, numLength, dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name", dropDownStyle, null, "osoba", "", "", widocznosc, "Osoba wystawiająca ", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "wersja", "", "", widocznosc, "Wersja napisów", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The ::text casts give both sides of the union the same text type in PostgreSQL
            // syntax.
            sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_koperty, 1, maskEdit, "koperty", "", "", widocznosc, "Format koperty z okienkiem", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            sel_sort = "select '1'::text as v, 'nazwa'::text as k union select '2'::text as v, 'nr kontrahenta'::text as k";
            // "=" and "nazwa" take the oper and equal slots here, in place of the shared empty
            // strings.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_sort, 1, maskEdit, "sort_com", "", "", widocznosc, "Sort wydruku", foreColor, backColor1, backColor2, gradientStyle, "=", "nazwa", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odbiorca", "", "", 1, "Drukować nazwy odbiorców ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
            // This call passes 0 in the slot where the others pass 1 or widocznosc.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "", 0, "Drukować kolumny z odsetkami ?", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodset", "", "", 1, "Suma odsetek", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This call passes null in the two slots after the key, where every other call passes
            // empty strings.
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "z_kwods", null, null, 1, "Minimalna kwota odsetek", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // These flags and strings are cleared only after all the WARS calls, just before
            // RunAlgor.
            odsetw = false;
            sodsetw = "";
            sodsetw1 = "";
            sodsetw2 = "";
            odset_zw = false;
            // This is the last step, so it runs only after every input above has been passed to
            // WARS.
            RunAlgor("ROZSELECT", 81);
        }
    }

}//namespace
