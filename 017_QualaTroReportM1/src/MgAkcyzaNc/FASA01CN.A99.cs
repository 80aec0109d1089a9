/*
 * Describes the report's inputs to WARS. A99 first fills a set of shared fields with defaults,
 * then calls WARS once per input in the order shown. Each call passes a control kind, length and
 * format settings, three column names, a number, a label, colors and comparison values. Most
 * arguments are read straight from those fields, so a change to a field at the top reaches every
 * call that passes the field rather than a literal. Two inputs are ComboBox controls fed by SQL
 * text, and ComboRokMc and ComboRokMc2 run after the last input.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgAkcyzaNc
{
    public partial class FASA01CN : ReportBase
    {
        /// <summary>
        /// Declared with new, so it hides ReportBase's A99 instead of overriding it: a call made
        /// through a ReportBase-typed reference runs the base method, and only a call through a
        /// FASA01CN-typed reference reaches this one.
        /// </summary>
        public new void A99()
        {
            // These are the defaults for plain inputs. Both ComboBox calls replace choiceList and
            // maskEdit with literals, a SQL query and "C". Every call passes dropDownStyle
            // unchanged.
            choiceList    = "";
            dropDownStyle = 0;
            maskEdit      = "";
            // Only the four MonthCalendar calls pass this field. Other text, checkbox and combo
            // inputs pass a literal 1 in the same position, and the Currency inputs pass a literal
            // 3, so changing widocznosc affects the date inputs alone.
            widocznosc    = 3;

            // varName, fieldName and parName are set here but are not among the WARS arguments
            // below. fieldName's "indek" is the same text as the second name of the index input.
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            // No call substitutes a literal for these three, so maxLength 100, numLength 10 and
            // dotLength 0 go into every input, the Currency ones included.
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Each color is three semicolon-separated numbers. This foreground, the two background
            // values and gradientStyle 0 are passed to every input alike.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // All four comparison fields start empty, and equal, lessThen and greaterThen are
            // passed by every call except the checkbox. oper is passed only by some calls: kod_cn,
            // ind, nazwa, rodzaj, spzap and the Currency inputs pass a literal "" in that
            // position. A value set here would therefore not reach them.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The checkbox is the only input that passes "=" as the operator and the number 1
            // where every other call passes equal. It therefore reaches WARS with a preset
            // comparison instead of the empty defaults, and all three of its names are
            // blok_raport.
            WARS("CheckBox",
                maxLength,
                numLength,
                dotLength,
                choiceList,
                dropDownStyle,
                maskEdit,
                "blok_raport",
                "blok_raport",
                "blok_raport",
                1,
                "Drukować bez pomijanych rejestrów",
                foreColor,
                backColor1,
                backColor2,
                gradientStyle,
                "=",
                1,
                lessThen,
                greaterThen);

            // For this and most inputs the three name arguments are the same text. Kod CN passes a
            // literal "" operator, so it ignores oper.
            WARS("TextBox",
                maxLength,
                numLength,
                dotLength,
                choiceList,
                dropDownStyle,
                maskEdit,
                "kod_cn",
                "kod_cn",
                "kod_cn",
                1,
                "Kod CN",
                foreColor,
                backColor1,
                backColor2,
                gradientStyle,
                "",
                equal,
                lessThen,
                greaterThen);

            // This is the only input whose three names differ. The first and third are "ind" and
            // the second is "indek", matching fieldName.
            WARS("TextBox",
                maxLength,
                numLength,
                dotLength,
                choiceList,
                dropDownStyle,
                maskEdit,
                "ind",
                "indek",
                "ind",
                1,
                "Indeks",
                foreColor,
                backColor1,
                backColor2,
                gradientStyle,
                "",
                equal,
                lessThen,
                greaterThen);

            // These two are assigned only here in A99, as 6 and 10, after the index input is
            // passed and before the name input. Neither one is a WARS argument.
            dl_indek1 = 6;
            dl_indek2 = 10;

            WARS("TextBox",
                maxLength,
                numLength,
                dotLength,
                choiceList,
                dropDownStyle,
                maskEdit,
                "nazwa",
                "nazwa",
                "nazwa",
                1,
                "Nazwa asortymentu",
                foreColor,
                backColor1,
                backColor2,
                gradientStyle,
                "",
                equal,
                lessThen,
                greaterThen);

            // Both are set to 1 between the name and NIP inputs. Like dl_indek1 and dl_indek2,
            // they do not appear among the WARS arguments.
            nr_sort = 1;
            nr_uklad = 1;
 
            // This input and the contractor, recipient, supplier, register, date, salesperson,
            // warehouse and document-type inputs pass the oper field rather than a literal "".
            // Whatever oper is set to at the top reaches all of them.
            WARS("TextBox",
                 maxLength,
                numLength,
                dotLength,
                choiceList,
                dropDownStyle,
                maskEdit,
                "nip",
                "nip",
                "nip",
                1,
                "NIP kontrahenta",
                foreColor,
                backColor1,
                backColor2,
                gradientStyle,
                oper,
                equal,
                lessThen,
                greaterThen);

              WARS("TextBox",
                maxLength,
                numLength,
                dotLength,
                choiceList,
                dropDownStyle,
                maskEdit,
                "naz_kon",
                "naz_kon",
                "naz_kon",
                1,
                "Skrót kontrahenta",
                foreColor,
                backColor1,
                backColor2,
                gradientStyle,
                oper,
                equal,
                lessThen,
                greaterThen);

                WARS("TextBox",
                maxLength,
                numLength,
                dotLength,
                choiceList,
                dropDownStyle,
                maskEdit,
                "naz_odb",
                "naz_odb",
                "naz_odb",
                1,
                "Skrót odbiorcy",
                foreColor,
                backColor1,
                backColor2,
                gradientStyle,
                oper,
                equal,
                lessThen,
                greaterThen);

                WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "naz_dos",
                    "naz_dos",
                    "naz_dos",
                    1,
                    "Skrót dostawcy",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

              // The choice list is SQL text. DISTINCT ON (wartosc) keeps one row per distinct
              // wartosc among the RODZFAKT entries of iksys.sl_literalny, returning the stored
              // value as v and its description as k. Like the payment combo, it passes "C" where
              // other inputs pass maskEdit, and a literal "" operator.
              WARS("ComboBox",
                    maxLength,
                    numLength,
                    dotLength,
                    "select distinct on (wartosc) wartosc as v, opis as k from  iksys.sl_literalny where kods='RODZFAKT' ",
                    dropDownStyle,
                    "C",
                    "rodzaj",
                    "rodzaj",
                    "rodzaj",
                    1,
                    "Rodzaj faktury",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    "",
                    equal,
                    lessThen,
                    greaterThen);

                WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "rejestr",
                    "rejestr",
                    "rejestr",
                    1,
                    "Rejestr sprzedaży",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

                // The first of four date inputs built the same way, for d_dowodu, term_p,
                // d_sprzedazy and data. Each passes widocznosc (3) instead of 1, and its label
                // asks for a four-digit year, then month, then day.
                WARS("MonthCalendar",
                     maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "d_dowodu",
                    "d_dowodu",
                    "d_dowodu",
                    widocznosc,
                    "Data faktury   (RRRR-MM-DD)",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

                WARS("MonthCalendar",
                     maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "term_p",
                    "term_p",
                    "term_p",
                    widocznosc,
                    "Termin płatności (RRRR-MM-DD)",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

                WARS("MonthCalendar",
                     maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "d_sprzedazy",
                    "d_sprzedazy",
                    "d_sprzedazy",
                    widocznosc,
                    "Data sprzedaży  (RRRR-MM-DD)",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

                WARS("MonthCalendar",
                     maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "data",
                    "data",
                    "data",
                    widocznosc,
                    "Data dowodu magazynowgo (RRRR-MM-DD)",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

          // v is the spzap code, and k joins code and description with " - ". The list is ordered
          // by that joined text, so codes 2 and 10 sort as "10 - …" before "2 - …". Under
          // PostgreSQL's || a null opis makes k null for that row.
          WARS("ComboBox",
                    maxLength,
                    numLength,
                    dotLength,
                    "select spzap As v, spzap||' - '||opis as k from mg_spzap order by k",
                    dropDownStyle,
                    "C",
                    "spzap",
                    "spzap",
                    "spzap",
                    1,
                    "Sposób zapłaty",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    "",
                    equal,
                    lessThen,
                    greaterThen);


              WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "nr_akwiz",
                    "nr_akwiz",
                    "nr_akwiz",
                    1,
                    "Nr akwizytora",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

              WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "naz_akwiz",
                    "naz_akwiz",
                    "naz_akwiz",
                    1,
                    "Nazwisko akwizytora",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

              WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "magazyn",
                    "magazyn",
                    "magazyn",
                    1,
                    "Magazyn",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);

              WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "typdo",
                    "typdo",
                    "typdo",
                    1,
                    "Typ dowodu",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    oper,
                    equal,
                    lessThen,
                    greaterThen);


              // The three Currency inputs pass a literal 3 where date inputs pass widocznosc, and
              // a literal "" operator. Changes to widocznosc or oper at the top therefore do not
              // reach them.
              WARS("Currency",
                  maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "pr_rabatu",
                    "pr_rabatu",
                    "pr_rabatu",
                    3,
                    "Procent rabatu",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    "",
                    equal,
                    lessThen,
                    greaterThen);            


              // The invoice number is also passed as a Currency input, with the same literal 3,
              // empty operator and dotLength 0 as the discount percentage above.
              WARS("Currency",
                  maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "nr_faktury",
                    "nr_faktury",
                    "nr_faktury",
                    3,
                    "Nr faktury",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    "",
                    equal,
                    lessThen,
                    greaterThen);

              // The document number follows the same Currency pattern. It is the last input passed
              // to WARS before the year combos are set up.
              WARS("Currency",
                  maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "numer",
                    "numer",
                    "numer",
                    3,
                    "Nr dowodu",
                    foreColor,
                    backColor1,
                    backColor2,
                    gradientStyle,
                    "",
                    equal,
                    lessThen,
                    greaterThen);
 
            // Both are called only after every WARS call above has run, each with true.
            // ComboRokMc2 also takes the argument 1, which ComboRokMc does not.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
    }
}
