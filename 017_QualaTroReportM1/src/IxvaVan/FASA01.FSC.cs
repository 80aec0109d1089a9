/*
 * Builds the parameter form of the FASA01 report by describing each input field in turn. A99 first
 * loads shared instance fields (sizes, colours, empty list and mask, empty comparison values, a
 * visibility code). It then passes them, with per-field overrides, to WARS once per field, along
 * with the report itself. Each call names a control kind, an entry code, a summing code, a
 * grouping code, a visibility code and a label. The year and month combos are set up last, after
 * every field has been described.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASA01 : ReportBase
    {
        /// <summary>
        /// Every shared field is assigned before the first WARS call because each call reads these
        /// fields as arguments at the moment it runs. Moving an assignment below a call would pass
        /// that call whatever the field held before.
        /// </summary>
        public void A99()
        {
            // The empty list and mask are the defaults for every non-combo entry. The two ComboBox
            // calls pass a query string and "C" in their place instead of changing these fields.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // Only the five MonthCalendar entries read this field. The others pass a literal 1 or
            // 3, so changing it moves just the date fields to another of the modes listed beside
            // it.
            widocznosc = 3; // 0 - niewidoczne i nie nalezy do slownika
            // 1 - widoczne i nalezy (standardowe)
            // 2 - edytowane, nie widoczne, nalezy
            // 3 - nie widoczne i nie nalezy
            varName = "sli";
            // varName, fieldName and parName are not passed to WARS as arguments; any use of them
            // goes through the report instance passed first in each call. fieldName equals the
            // summing code of the "ind" entry.
            fieldName = "indek";
            parName = "kkk";
            // One set of sizes (100, 10, 0) goes to every entry, text and numeric alike, so
            // changing a value here changes all of them at once.
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Each colour is three semicolon-separated numbers. These two background strings and
            // gradientStyle 0 are likewise applied to every entry.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            // The four comparison fields start empty, so entries that pass them unchanged carry no
            // comparison. Several calls pass a literal "" where oper would go, which gives the
            // same value here.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // A CheckBox with entry code b_spzap and empty summing and grouping codes. Unlike most
            // TextBox entries, it names no summed or grouped code.
            WARS(this, "CheckBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "b_spzap",  // vstup_kod
                "", // suma
                "", // grupa
                1, "Rozdzielić różne sposoby płatności",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            // The only entry with a comparison: it passes the operator "=" and the integer 1 where
            // the others pass empty strings. It also uses blok_raport for the entry, summing and
            // grouping codes alike, so keep the operator and value together when editing.
            WARS(this, "CheckBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "blok_raport",
                "blok_raport",// suma
                "blok_raport",// grupa
                1, "Drukować bez pomijanych rejestrów",
                foreColor, backColor1, backColor2, gradientStyle,
                "=", 1, lessThen, greaterThen);

            // Here the summing code "indek" differs from the entry and grouping code "ind".
            // Elsewhere the three codes are either identical or the last two are empty.
            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "ind",  // vstup_kod
                "indek", // suma
                "ind", // grupa
                1, "Indeks",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            // dl_indek1 and dl_indek2, like nr_sort and nr_uklad below, have empty summing and
            // grouping codes, so they supply numbers without naming a summed or grouped code.
            WARS(this, "Currency",  // numeryczne loose
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "dl_indek1",  // vstup_kod
                "", // suma
                "", // grupa
                1, "I  kumulacja indeksu, ilość znaków",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "Currency",  // numeryczne loose
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "dl_indek2",  // vstup_kod
                "", // suma
                "", // grupa
                1, "II kumulacja indeksu, ilość znaków",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nazwa",  // vstup_kod
                "nazwa", // suma
                "nazwa", // grupa
                1, "Nazwa asortymentu",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            // The accepted values 1 to 4 appear only in the label text. This call passes the same
            // shared sizes as every other numeric entry and no range of its own.
            WARS(this, "Currency",  // numeryczne loose
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nr_sort",  // vstup_kod
                "", // suma
                "", // grupa
                1, "Sort : Indeks=1, Nazwa=2, Ilość=3, Wartość=4",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            // Follows the same pattern as nr_sort: the label lists codes 1 to 4 for the layout
            // choice, and the call itself carries no limit.
            WARS(this, "Currency",  // numeryczne loose
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nr_uklad",  // vstup_kod
                "", // suma
                "", // grupa
                1, "Układ: Cena_cen=1,Rabat=2,Cena_sp.=3,Marża=4",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nip",  // vstup_kod
                "nip", // suma
                "nip", // grupa
                1, "NIP kontrahenta",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "naz_kon",  // vstup_kod
                "naz_kon", // suma
                "naz_kon", // grupa
                1, "Skrót kontrahenta",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "naz_odb",  // vstup_kod
                "naz_odb", // suma
                "naz_odb", // grupa
                1, "Skrót odbiorcy",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "naz_dos",  // vstup_kod
                "naz_dos", // suma
                "naz_dos", // grupa
                1, "Skrót dostawcy",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // The query fills the list with v/k pairs from rows whose kods is 'RODZFAKT', keeping
            // one row per distinct wartosc through PostgreSQL's DISTINCT ON. The mask "C" replaces
            // the shared empty maskEdit for this entry only.
            WARS(this, "ComboBox",
                maxLength, numLength, dotLength,
                @"select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT' ",
                dropDownStyle, "C",
                "rodzaj",  // vstup_kod
                "rodzaj", // suma
                "rodzaj", // grupa
                1, "Rodzaj faktury",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "rejestr",  // vstup_kod
                "rejestr", // suma
                "rejestr", // grupa
                1, "Rejestr sprzedaży",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // The five date entries pass widocznosc (3) instead of a literal, so all of them share
            // the mode set near the top of A99. Their labels give the RRRR-MM-DD layout.
            WARS(this, "MonthCalendar",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "d_dowodu",  // vstup_kod
                "d_dowodu", // suma
                "d_dowodu", // grupa
                widocznosc, "Data faktury   (RRRR-MM-DD)",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "MonthCalendar",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "term_p",  // vstup_kod
                "term_p", // suma
                "term_p", // grupa
                widocznosc, "Termin płatności (RRRR-MM-DD)",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "MonthCalendar",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "d_sprzedazy",  // vstup_kod
                "d_sprzedazy", // suma
                "d_sprzedazy", // grupa
                widocznosc, "Data sprzedaży  (RRRR-MM-DD)",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "MonthCalendar",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "d_vat",  // vstup_kod
                "d_vat", // suma
                "d_vat", // grupa
                widocznosc, "Data VAT  (RRRR-MM-DD)",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "MonthCalendar",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "data",  // vstup_kod
                "data", // suma
                "data", // grupa
                widocznosc, "Data dowodu magazynowgo (RRRR-MM-DD)",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // Each list row takes spzap as v and a display text k built from the code, " - " and
            // opis, sorted by that text. For example, code A with opis X gives the text "A - X".
            WARS(this, "ComboBox",
                maxLength, numLength, dotLength,
                @"select spzap As v, spzap||' - '||opis as k from mg_spzap order by k",
                dropDownStyle, "C",
                "spzap",  // vstup_kod
                "spzap", // suma
                "spzap", // grupa
                1, "Sposób zapłaty",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nr_akwiz",  // vstup_kod
                "nr_akwiz", // suma
                "nr_akwiz", // grupa
                1, "Nr akwizytora",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "naz_akwiz",  // vstup_kod
                "naz_akwiz", // suma
                "naz_akwiz", // grupa
                1, "Nazwisko akwizytora",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "magazyn",  // vstup_kod
                "magazyn", // suma
                "magazyn", // grupa
                1, "Magazyn",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox",
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "typdo",  // vstup_kod
                "typdo", // suma
                "typdo", // grupa
                1, "Typ dowodu",
                foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // pr_rabatu, nr_faktury and numer pass the literal 3, the same value the date entries
            // get through widocznosc. They do not follow widocznosc if that field is changed.
            WARS(this, "Currency",  // numeryczne loose
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "pr_rabatu",  // vstup_kod
                "pr_rabatu", // suma
                "pr_rabatu", // grupa
                3, "Procent rabatu",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            WARS(this, "Currency",  // numeryczne loose
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nr_faktury",  // vstup_kod
                "nr_faktury", // suma
                "nr_faktury", // grupa
                3, "Nr faktury",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            WARS(this, "Currency",  // numeryczne loose
                maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "numer",  // vstup_kod
                "numer", // suma
                "numer", // grupa
                3, "Nr dowodu",
                foreColor, backColor1, backColor2, gradientStyle,
                "", equal, lessThen, greaterThen);

            // Both combo setups run once, after all WARS entries have been passed; ComboRokMc2
            // additionally takes the argument 1.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }
}
