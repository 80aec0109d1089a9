/*
 * Builds the parameter form for an interest note report by making one WARS call per input, in the
 * order the calls are written. Most calls reuse style and limit values held in inherited fields
 * that the method sets first. Each WARS call names a control kind, a parameter name, a caption
 * and, in the same argument slot each time, a default or preset. Defaults for the bank combo boxes
 * are read from the database just before each box is added. The foreign-currency bank box and the
 * text-version box are added only when their lookup query is flagged by IsSelect.
 */
namespace QualaTro.Algor.F1.AvFinanse {
    public partial class FR04 : QualaTro.Algor.AlgorBase {
        public void A99() {
            // These inherited fields feed most WARS calls below, so they must be set before the
            // first call; a call that passes a literal instead overrides only that argument.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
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

			// The title text box is preset to "Nota odsetkowa" through the argument slot that the
			// other calls fill with equal.
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"tytul","","",widocznosc,"Tytuł noty",foreColor,backColor1,backColor2,gradientStyle,oper,"Nota odsetkowa",lessThen,greaterThen);
            sel_rodz_rap = "select 'a' as v, 'Nota odsetkowa' as k union select 'b' as v, 'Zestawienie not odsetkowych' as k union select 'c' as v, 'Zestawienie wysyłki not odsetkowych' as k";
            // The report-kind choices come from a literal union select, so no table is read: value
            // a, b or c paired with its caption. Visibility is 1 here instead of widocznosc (3).
            WARS("ComboBox",maxLength,numLength,dotLength,sel_rodz_rap,dropDownStyle,maskEdit,"rodz_rap","","",1,"Rodzaj raportu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // Each of these check boxes passes an empty operator and "0" as its preset.
            WARS("CheckBox",maxLength,numLength,dotLength,"",dropDownStyle,maskEdit,"obl_ods_zl","","",widocznosc,"Obliczyć odsetki złotowe z walutowych",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,"",dropDownStyle,maskEdit,"druk_kwo_zl","","",widocznosc,"Drukować kolumny złotowe - zapłaty",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,"",dropDownStyle,maskEdit,"druk_ods_zl","","",widocznosc,"Drukować kolumny złotowe - odsetki",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,"",dropDownStyle,maskEdit,"druk_wal","","",widocznosc,"Drukować kolumny walutowe",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,"",dropDownStyle,maskEdit,"druk_kurs","","",widocznosc,"Drukować kurs waluty",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
            // Same filter as sel_banki below, but limited to one row, so the default in BZ[0] is
            // the first caption that the combo box will list.
            SqlSetCommand("select kods||' '||opis as k from sl_bank where id_ks_waluta is null and coalesce(bank_vat,false)=false order by k limit 1");
            SqlOpenQuery();    
            BZ = ReadSelect(); 
            sel_banki = "select id as v, kods||' '||opis as k from sl_bank where id_ks_waluta is null and coalesce(bank_vat,false)=false order by k";
            // The "=" operator with BZ[0] presets the bank box to that first caption.
            WARS("ComboBox",maxLength,numLength,dotLength,sel_banki,dropDownStyle,maskEdit,"id_sl_bank","","",widocznosc,"Rachunek bankowy",foreColor,backColor1,backColor2,gradientStyle,"=",BZ[0],lessThen,greaterThen);
            // Looks for any bank with a currency id. The currency bank box is added only when
            // IsSelect is set after this query's read, and it is preset to BW[0].
            SqlSetCommand("select kods||' '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1");
            SqlOpenQuery();    
            BW = ReadSelect(); 
            if (IsSelect) {
                sel_bankiw = "select id as v, kods||' '||opis as k from sl_bank where id_ks_waluta is not null order by k";
                WARS("ComboBox",maxLength,numLength,dotLength,sel_bankiw,dropDownStyle,maskEdit,"id_sl_bankw","","",widocznosc,"Rachunek bankowy walutowy",foreColor,backColor1,backColor2,gradientStyle,"=",BW[0],lessThen,greaterThen);
            }
            // The copies field gets a visibility of 1 and a preset of 1.
            WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"kopia","","",1,"Ilość kopii",foreColor,backColor1,backColor2,gradientStyle,oper,1,lessThen,greaterThen);
            // The user list is filtered by where_oddzial on the user's oddzial and oddzial(), and
            // is sorted by real_name.
            WARS("ComboBox",maxLength,numLength,dotLength,"select osoba as v, osoba||' '||real_name as k from iksys.users where   where_oddzial(oddzial::text,oddzial()::text) order by real_name",dropDownStyle,null,"osoba","","",widocznosc,"Osoba wystawiająca ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // Texts with a null wersja show as '*' in the caption. This query runs once here, and
            // the version box is added only when IsSelect is set after it.
            sel_wersja = "select wersja as v, coalesce(wersja,'*')||' '||opis as k from ks_opisy_druk where rodz='O' order by k";
            SqlSetCommand(sel_wersja);
            SqlOpenQuery();
            TW = ReadSelect();
            if (IsSelect) {
                WARS("ComboBox",maxLength,numLength,dotLength,sel_wersja,dropDownStyle,null,"wersja","","",widocznosc,"Wersja napisów",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            }
            // The date box passes a literal 3 for visibility, which equals widocznosc.
            WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data_noty","","",3,"Data wystawienia wezwania",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"iledni","","",widocznosc,"Liczba dni do zapłaty odsetek",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // This check box has the same empty operator and "0" preset as the print options
            // above.
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"zapis","","",widocznosc,"Wykonać zapis Daty wezwania i Liczby dni ",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
            // Two fixed envelope formats, DLL and DLP, each with its window size in the caption.
            sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
            WARS("ComboBox",maxLength,numLength,dotLength,sel_koperty,dropDownStyle,maskEdit,"koperty","","",widocznosc,"Format koperty z okienkiem",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            sel_sort = "select '1'::text as v, 'nazwa'::text as k union select '2'::text as v, 'nr kontrahenta'::text as k union select '3'::text as v, 'nr noty'::text as k";
            // The sort values are '1' to '3', and the preset is the text "nazwa".
            WARS("ComboBox",maxLength,numLength,dotLength,sel_sort,dropDownStyle,maskEdit,"sort_com","","",widocznosc,"Sort wydruku",foreColor,backColor1,backColor2,gradientStyle,"=","nazwa",lessThen,greaterThen);
            // Visibility is 1 here, with the same "0" preset as the other check boxes.
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odbiorca","","",1,"Drukować nazwy odbiorców ?",foreColor,backColor1,backColor2,gradientStyle,"","0",lessThen,greaterThen);
        }
	}
}
