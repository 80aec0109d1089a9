/*
 * Builds the parameter form for the balance-confirmation report. A99 reads today's date and one
 * configuration row. It then registers each input control with a WARS call, in call order, and
 * ends by running the ROZSELECT algorithm. WARS receives the control kind, the length settings, an
 * optional SQL select whose v/k columns fill a combo box, a field name, a label, colours and an
 * initial value. The shared fields such as maxLength and foreColor must therefore be set before
 * the first call. Some controls depend on runtime values: the numbering options use rokKal and
 * mcKal, the start number comes from a database function, and two fields are added only when
 * idfirm is not WPK.
 */
using QualaTro.Algor;
using QualaTro.Report;


namespace QualaTro.Report.F1.FiSalda
{
    public partial class SALDAPOTW : ReportBase
    {
        public void A99()
        {
            // d holds today's date formatted as year-month-day, taken before any query runs.
            d = DataNowS("yyyy-MM-dd");
            // Reads at most one row of firm configuration, because of limit 1, and T keeps the
            // result.
            SqlSetCommand(" select idfirm, idoddz FROM iksys.nf_cnf limit 1");
            SqlOpenQuery();
            T = ReadSelect();
            // These defaults feed most WARS calls below; calls needing a fixed list or another
            // dropdown style pass their own literals instead.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // widocznosc goes into the same argument slot where other calls pass 1, 0 or 3
            // directly.
            widocznosc = 3;

            ///////////////////////// kontrahent konto    
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
            // These length limits are never changed, so every control below gets maxLength 100,
            // numLength 10 and dotLength 0.
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Colours are semicolon-separated triples; backColor1, backColor2 and gradientStyle 0
            // make up the default background.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            // The four comparison strings start empty; many calls pass a literal initial value in
            // the equal slot instead.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Each option row has a v column and a k column, here built by a union of three
            // constant rows a, b and c.
            sel_rodz_rap = "select 'a' as v, 'Nota potwierdzenia sald' as k union select 'b' as v, 'Zestawienie potwierdzeń sald' as k union select 'c' as v, 'Zestawienie potwierdzeń wysyłki sald' as k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodz_rap, dropDownStyle, maskEdit, "rodz_rap", "", "", 1, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // With rokKal R and mcKal M the two options are '#/R' and '#/M/R'; the yearly form is
            // preselected by passing it in the equal slot of the next call.
            sel_rodz_nr = "select '#/" + ToString(rokKal) + "' as v, '#/" + ToString(rokKal) + "' as k ";
            sel_rodz_nr = sel_rodz_nr + " union select '#/" + ToString(mcKal) + "/" + ToString(rokKal) + "' as v, '#/" + ToString(mcKal) + "/" + ToString(rokKal) + "' as k ";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_rodz_nr, 1, maskEdit, "rodz_nr", "", "", 1, "Rodzaj numeracji noty", foreColor, backColor1, backColor2, gradientStyle, oper, "#/" + ToString(rokKal), lessThen, greaterThen);

            // A database function supplies a numbering guess, and the form's start number is one
            // past the first value it returns.
            SqlSetCommand(" select modulf1.fi_salda_nr_zgadnij_sel()");
            SqlOpenQuery();
            NR_NOT = ReadSelect();
            nr_start = NR_NOT[0] + 1;
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr", "", "", 1, "Numer początkowy  noty", foreColor, backColor1, backColor2, gradientStyle, oper, nr_start, lessThen, greaterThen);

            ///////////////////////// "wybierz bank
            sel_banki = "select id as v, kods as k,opis as o from sl_bank where coalesce(bank_vat,false)=false order by k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_banki, 1, maskEdit, "id_sl_bank", "", "", widocznosc, "Rachunek bankowy", foreColor, "190;180;160", "190;180;160", gradientStyle, oper, equal, lessThen, greaterThen);


            // The save checkbox and its year/month field are registered only when idfirm differs
            // from WPK, so that firm's form has no zapis or rokmc_zapis fields.
            if (idfirm != "WPK")
            {
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "zapis", "", "", widocznosc, "Zrobić zapis do bazy  wezwań (T/N)?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rokmc_zapis", "", "", widocznosc, "Zapis do bazy do  ROK | MC", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }



            //// NA KONIEC
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kopia", "", "", 1, "Ilość kopii", foreColor, "255;119;81", backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
            // Issuer choices come from iksys.users, each stored as osoba and shown as osoba
            // followed by real_name, sorted by real_name.
            WARS("ComboBox", maxLength, numLength, dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name", 1, null, "osoba", "", "", widocznosc, "Osoba wystawiająca ", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kop_odc", "", "", widocznosc, "Oryginał/Kopia czy Odcinek A/Odcinek B?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "wersja", "", "", widocznosc, "Wersja napisów", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "tytul", "", "", widocznosc, "Tytuł noty", foreColor, backColor1, backColor2, gradientStyle, oper, "Potwierdzenie sald faktur", lessThen, greaterThen);
            // The four balance fields differ only in the visibility-slot argument: 3, 0, 1 and 1.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skonta", "", "", 3, "Saldo konta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skompen", "", "", 0, "Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skontr_n", "", "", 1, "Łączne saldo N kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skontr_z", "", "", 1, "Łączne saldo Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_koperty, 1, maskEdit, "koperty", "", "", widocznosc, "Format koperty z okienkiem", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Sort options carry '1' or '2'; the call passes "=" as oper and "nazwa" as the
            // initial value.
            sel_sort = "select '1'::text as v, 'nazwa'::text as k union select '2'::text as v, 'nr kontrahenta'::text as k";
            WARS("ComboBox", maxLength, numLength, dotLength, sel_sort, 1, maskEdit, "sort_com", "", "", widocznosc, "Sort wydruku", foreColor, backColor1, backColor2, gradientStyle, "=", "nazwa", lessThen, greaterThen);
            // These three checkboxes pass an empty oper and start at "0".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odbiorca", "", "", 1, "Drukować nazwy odbiorców ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druods", "", "", 1, "Drukować kolumny z odsetkami ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dni_zwl", "", "", 1, "Drukować dni zwłoki ?", foreColor, backColor1, backColor2, gradientStyle, "", "0", lessThen, greaterThen);
            // The interest-related flags and strings are reset to false and empty just before
            // ROZSELECT runs.
            odset = false;
            odsetw = false;
            sodsetw = "";
            sodsetw1 = "";
            sodsetw2 = "";
            odset_zw = false;
            // Runs ROZSELECT with argument 81 only after every control has been registered.
            RunAlgor("ROZSELECT", 81);
        }
    }
}
