/*
 * A99 sets shared fields of this partial class to default values, then calls WARS once per input
 * control to declare the report's parameters. These cover report kind, note title and starting
 * number, złoty and foreign-currency bank accounts, a database-save switch with its year and
 * month, print-column switches, copy count, issuing user, label version, envelope format, sort
 * order and two balance fields. Each call reuses the shared size, colour and comparison fields. It
 * sets its own control type, option source, name and label, and for several controls a literal in
 * the slot otherwise filled by equal. RunAlgor is called last, once every control is declared and
 * the interest flags are cleared.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro {
    public partial class WEZWFAKTODSW : ReportBase {
        public void A99() {
            // d receives the result of DataNowS with a year-month-day pattern before any control
            // is declared.
            d = DataNowS("yyyy-MM-dd");
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // widocznosc (3) fills the argument slot where other calls pass a literal 1, or 0 for
            // the two balance fields at the end.
            widocznosc = 3;

            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";

            maxLength = 100;
            numLength = 10;
            dotLength = 0;

            // Colours are written as three semicolon-separated components.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";

            backColor2 = "237;235;224";
            gradientStyle = 0;
            // Comparison fields start empty; most calls pass them unchanged, while checkboxes pass
            // an explicit empty operator and sort_com passes "=".
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Each union row pairs a value column v ('a' or 'b') with a label column k.
            sel_rodz_rap = "select 'a' as v, 'Nota wezwania' as k union select 'b' as v, 'Zestawienie wezwań' as k";
            WARS("ComboBox",maxLength,numLength,dotLength,sel_rodz_rap,1,maskEdit,"rodz_rap","","",1,"Rodzaj raportu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // Passes null instead of maskEdit and puts the default title text in the equal slot.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "tytul", "", "", widocznosc, "Tytuł noty", foreColor, backColor1, backColor2, gradientStyle, oper, "Wezwanie do zapłaty faktur", lessThen, greaterThen);
            // The starting note number is a Currency control with 1 in the equal slot.
            WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr","","",1,"Numer początkowy  noty",foreColor,backColor1,backColor2,gradientStyle,oper,1,lessThen,greaterThen);

            // The two bank queries split sl_bank on whether id_ks_waluta is null, so each bank row
            // appears in exactly one of the two combos.
            sel_banki = "select id as v, kods as k,opis as o from sl_bank where id_ks_waluta is null order by k";
            WARS("ComboBox",maxLength,numLength,dotLength,sel_banki,1,maskEdit,"id_sl_bank","","",widocznosc,"Rachunek bankowy złotowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            sel_bankiw = "select id as v, kods as k,opis as o from sl_bank where id_ks_waluta is not null order by k";
            WARS("ComboBox",maxLength,numLength,dotLength,sel_bankiw,1,maskEdit,"id_sl_bankw","","",widocznosc,"Rachunek bankowy walutowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // Checkboxes pass the string "0" or "1" in the equal slot; zapis gets "0", while
            // druk_zl and druk_wal get "1".
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"zapis","","",1,"Wykonać zapis do bazy danych",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rokmc_zapis", "", "", widocznosc, "Zapis do bazy do ROK | MC ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_zl","","",1,"Drukować kolumny salda w złotych ?",foreColor,backColor1,backColor2,gradientStyle,"","1",lessThen,greaterThen);

            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_wal","","",1,"Drukować kolumny salda w walucie ?",foreColor,backColor1,backColor2,gradientStyle,"","1",lessThen,greaterThen);

            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_kurs","","",1,"Drukować kolumny z kursem waluty ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);

            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_ods","","",1,"Drukować kolumny z odsetkami ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);

            WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kopia","","",1,"Ilość kopii",foreColor,backColor1,backColor2,gradientStyle,oper,1,lessThen,greaterThen);
            // This query is passed inline; its label joins osoba and real_name with the PostgreSQL
            // || operator, and rows are ordered by real_name, not by the label.
            WARS("ComboBox",maxLength,numLength,dotLength,"select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name",1,null,"osoba","","",widocznosc,"Osoba wystawiająca ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "wersja", "", "", widocznosc, "Wersja napisów", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The ::text casts give both union branches text-typed columns.
            sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
            WARS("ComboBox",maxLength,numLength,dotLength,sel_koperty,1,maskEdit,"koperty","","",widocznosc,"Format koperty z okienkiem",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            sel_sort = "select '1'::text as v, 'nazwa'::text as k union select '2'::text as v, 'nr kontrahenta'::text as k";
            // Only this call passes "=" as the operator; its "nazwa" matches the k label of the
            // row whose v is '1'.
            WARS("ComboBox",maxLength,numLength,dotLength,sel_sort,1,maskEdit,"sort_com","","",widocznosc,"Sort wydruku",foreColor,backColor1,backColor2,gradientStyle,"=","nazwa",lessThen,greaterThen);

            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odbiorca","","",1,"Drukować nazwy odbiorców ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);

            // skonta and skompen are the only controls that pass 0 in the widocznosc slot.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skonta", "", "", 0, "Saldo konta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skompen", "", "", 0, "Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Interest flags and the three sodsetw strings are reset on every call, so values left
            // from an earlier run of A99 do not reach RunAlgor.
            odset = false;
            odsetw = false;
            sodsetw = "";
            sodsetw1 = "";
            sodsetw2 = "";
            odset_zw = false;

            // Runs only after every control is declared and the flags are reset; 81 is passed
            // through as given.
            RunAlgor("ROZSELECT",81);
        }
    }
}
