/*
 * Declares the inputs of the FASK02 report. A99 first loads shared default settings into the
 * report's inherited fields. It then passes those values to WARS once per input, together with
 * that input's names and label. Text, numeric, list and date inputs are all declared this way.
 * List inputs get their choices from SQL queries that return a value column v and a label column
 * k. Once every input is declared, ComboRokMc and ComboRokMc2 run.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASK02 :ReportBase 
    {
        /// <summary>
        /// Each WARS call reads the shared fields at the moment it is made. Reassigning one of
        /// those fields between calls would change only the calls that follow it.
        /// </summary>
        public void A99()
        {
            // Plain inputs use these defaults: an empty choice list, style 0 and an empty mask.
            // The list inputs further down replace them with their own query, a style and a mask.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // Only the four date inputs pass widocznosc (3) in this slot. The other calls pass a
            // literal 1 or 3 instead.
            widocznosc = 3;

            // These names are assigned before any WARS call, so they keep these values for the
            // whole sequence.
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";

            // The same length settings (100, 10, 0) are passed unchanged to every input, whatever
            // its kind.
            maxLength = 100;
            numLength = 10;
            dotLength = 0;

            // Colours are written as three semicolon-separated numbers. Every input gets the same
            // foreground and the same pair of background colours, with gradient style 0.
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            // The operator and comparison strings all start empty. oper is passed only for the
            // second input and the date inputs; the other calls pass a literal empty string in its
            // place.
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";

            // Argument order is: control kind, the three lengths, choice list, style, mask, three
            // names, a number, the visible label, colours, gradient style, an operator string and
            // the three comparison strings.
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                , "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, ""
                , equal, lessThen, greaterThen);
            // Unlike the other inputs, this one passes empty strings for its second and third
            // names.
            this.WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dl_indek1", "", "", 1, "I  kumulacja indeksu, ilość znaków", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


          // Here the choice list is an inline union query, e.g. value 2 labelled 'Wartość
          // odbiorcy'. The style slot gets a literal 1 rather than dropDownStyle.
          this.WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Ilość odbiorcy' as k union select 2 as v,'Wartość odbiorcy' as k union  select 3 as v,'Ilość kontrahenta' as k union select 4 as v,'Wartość kontrahenta' as k union  select 5 as v,'Nazwa' as k" , 1, maskEdit
                , "nr_rank", "", "", 1, "Sort kontrahentów, odbiorców", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

          this.WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Indeks' as k union select 2 as v,'Nazwa' as k union select 3 as v,'Ilość' as k union select 4 as v,'Wartość' as k" , 1, maskEdit
                , "nr_sort", "", "", 1, "Sort asortymentowy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

          this.WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Cena cennikowa' as k union select 2 as v,'Rabat' as k union select 3 as v,'Cena sprzedaży' as k union select 4 as v,'Marża' as k" , 1, maskEdit
                , "nr_uklad", "", "", 1, "Układ kolumn raportu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

          // Two choices only: value 1 is 'Tak' (yes), value 2 is 'Nie' (no).
          this.WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Tak' as k union select 2 as v,'Nie' as k" , 1, maskEdit
                , "is_asort", "", "", 1, "Uwzględnić wykaz asortymentów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nip", "nip", "nip", 1, "NIP kontrahenta", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_kon", "naz_kon", "naz_kon", 1, "Skrót kontrahenta", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_odb", "naz_odb", "naz_odb", 1, "Skrót odbiorcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_dos", "naz_dos", "naz_dos", 1, "Skrót dostawcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejsce_kon", "miejsce_kon", "miejsce_kon", 1, "Miejscowość kontrahenta", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejsce_odb", "miejsce_odb", "miejsce_odb", 1, "Miejscowość odbiorcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejsce_dos", "miejsce_dos", "miejsce_dos", 1, "Miejscowość dostawcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rejestr", "rejestr", "rejestr", 1, "Rejestr sprzedaży", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Choices come from the iksys.sl_literalny rows whose kods is 'RODZFAKT'. DISTINCT ON
            // (wartosc) keeps a single row per wartosc value. This list and the warehouse list
            // pass mask "C" together with dropDownStyle.
            this.WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT' " , dropDownStyle, "C", "rodzaj", "rodzaj", "rodzaj", 1, "Rodzaj faktury", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Each date label tells the user to enter year-month-day, e.g. 2020-01-31.
            this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_dowodu", "d_dowodu", "d_dowodu", widocznosc, "Data faktury   (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "term_p", "term_p", "term_p", widocznosc, "Termin płatności (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_sprzedazy", "d_sprzedazy", "d_sprzedazy", widocznosc, "Data sprzedaży  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            this.WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data dowodu magazynowgo (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_akwiz", "nr_akwiz", "nr_akwiz", 1, "Nr akwizytora", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_akwiz", "naz_akwiz", "naz_akwiz", 1, "Nazwisko akwizytora", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            // coalesce turns a null nazwa into an empty string, so the concatenated label still
            // shows the warehouse code followed by a space instead of becoming null. Choices are
            // sorted by magazyn.
            this.WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "typdo", "typdo", "typdo", 1, "Typ dowodu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            // These three numeric inputs pass 3 in the slot where the date inputs pass widocznosc.
            this.WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pr_rabatu", "pr_rabatu", "pr_rabatu", 3, "Procent rabatu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_faktury", "nr_faktury", "nr_faktury", 3, "Nr faktury", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            this.WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "numer", "numer", 3, "Nr dowodu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Both calls run only after every WARS declaration above has been made.
            this.ComboRokMc(true);
            this.ComboRokMc2(true, 1);
        }
    }
}
