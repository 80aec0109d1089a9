/*
 * Builds the input list for a report's parameter form. A99 first resets a group of instance fields
 * to defaults. It then calls WARS once per input, in the order written, passing those fields along
 * with a control kind, a name, a field expression, a parameter name, a number and a label. It ends
 * with calls to ComboRokMc and ComboRokMc2. Every WARS call reads the shared fields, so they must
 * be assigned before the first call; each input's differences are passed as literal arguments
 * rather than by changing the fields between calls.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASK01 : ReportBase
    {
        public void A99()
        {
            // These fields are declared outside this file and persist on the instance. Assigning
            // each of them here means the WARS calls below never see values left over from earlier
            // code.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // widocznosc fills the same argument slot where other calls pass the literal 1 or 3.
            // Only the five MonthCalendar calls pass this field.
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Colors are semicolon-separated red;green;blue components, so 230;232;222 is a light
            // grey-green. Every WARS call passes the same three colors.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // All four are empty. Every call passes equal, lessThen and greaterThen, but only the
            // Currency length inputs and the MonthCalendar inputs pass oper. The rest pass a
            // literal "" in that slot, which is currently the same value.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The name and parameter are "ind", but the field expression is "indek", so the three
            // names need not match.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // This call and the next pass empty strings for both the field expression and the
            // parameter name, the only inputs in this method to do so.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dl_indek1", "", "", 1, "I  kumulacja indeksu, ilość znaków", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dl_indek2", "", "", 1, "II kumulacja indeksu, ilość znaków", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The choice list is a SQL union of constant rows with a numeric code v and a text k;
            // for example, picking 'Wartość' gives v = 2. These four constant lists pass a literal
            // 1 for the drop-down style instead of the dropDownStyle field, which is 0.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Ilość' as k union select 2 as v,'Wartość' as k union select 3 as v,'Nazwa' as k", 1, maskEdit, "nr_rank", "", "", 1, "Sort kontrahentów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Indeks' as k union select 2 as v,'Nazwa' as k union select 3 as v,'Ilość' as k union select 4 as v,'Wartość' as k", 1, maskEdit, "nr_sort", "", "", 1, "Sort asortymentowy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Cena cennikowa' as k union select 2 as v,'Rabat' as k union select 3 as v,'Cena sprzedaży' as k union select 4 as v,'Marża' as k", 1, maskEdit, "nr_uklad", "", "", 1, "Układ kolumn raportu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select 1 as v,'Tak' as k union select 2 as v,'Nie' as k", 1, maskEdit, "is_asort", "", "", 1, "Uwzględnić wykaz asortymentów", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The field expression is qualified as a.nip, while the name and parameter stay the
            // bare nip. Every other input here uses unqualified names.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nip", "a.nip", "nip", 1, "NIP kontrahenta", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_kon", "naz_kon", "naz_kon", 1, "Skrót kontrahenta", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_odb", "naz_odb", "naz_odb", 1, "Skrót odbiorcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_dos", "naz_dos", "naz_dos", 1, "Skrót dostawcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejsce_kon", "miejsce_kon", "miejsce_kon", 1, "Miejscowość kontrahenta", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejsce_odb", "miejsce_odb", "miejsce_odb", 1, "Miejscowość odbiorcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "miejsce_dos", "miejsce_dos", "miejsce_dos", 1, "Miejscowość dostawcy", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rejestr", "rejestr", "rejestr", 1, "Rejestr sprzedaży", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // The choices come from iksys.sl_literalny rows whose kods is 'RODZFAKT'. PostgreSQL's
            // distinct on (wartosc) keeps one row per value, so duplicate values show up once.
            // Unlike the constant lists, this call passes dropDownStyle (0) and the mask "C".
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT'", dropDownStyle, "C", "rodzaj", "rodzaj", "rodzaj", 1, "Rodzaj faktury", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The five date inputs share one shape and differ only in name and label.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_dowodu", "d_dowodu", "d_dowodu", widocznosc, "Data faktury   (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "term_p", "term_p", "term_p", widocznosc, "Termin płatności (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_sprzedazy", "d_sprzedazy", "d_sprzedazy", widocznosc, "Data sprzedaży  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_vat", "d_vat", "d_vat", widocznosc, "Data VAT  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data dowodu magazynowgo (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_akwiz", "nr_akwiz", "nr_akwiz", 1, "Nr akwizytora", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "naz_akwiz", "naz_akwiz", "naz_akwiz", 1, "Nazwisko akwizytora", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Both || concatenations would yield null if nazwa were null, so coalesce turns a
            // missing name into ''. For example, warehouse M1 with no name is labelled 'M1 '.
            WARS("ComboBox", maxLength, numLength, dotLength, "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn", dropDownStyle, "C", "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "typdo", "typdo", "typdo", 1, "Typ dowodu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            // These three Currency inputs pass a literal 3 in the slot where most TextBox inputs
            // pass 1. That is the same value widocznosc holds.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pr_rabatu", "pr_rabatu", "pr_rabatu", 3, "Procent rabatu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_faktury", "nr_faktury", "nr_faktury", 3, "Nr faktury", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "numer", "numer", 3, "Nr dowodu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);


            // Runs only after all WARS calls. Neither call takes any of the fields set at the top
            // of A99 as an argument.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }
}
