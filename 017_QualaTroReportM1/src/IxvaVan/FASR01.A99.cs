/*
 * Sets up the input parameters of one report. A99 first assigns a group of shared members of the
 * class, then passes them with per-field literals to 25 WARS calls, one per parameter, and ends
 * with ComboRokMc and ComboRokMc2. Each call gives a control kind string (CheckBox, TextBox,
 * ComboBox, MonthCalendar or Currency), three field names, an integer, a display label, colors and
 * comparison settings. The shared members are read at each call, so they must be assigned before
 * the first WARS call. Changing one of them alters every parameter that passes it rather than a
 * literal.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR01:ReportBase
    {

        #region Inicjalizacja parametrow do tworzenia raportu

        /// <summary>
        /// Takes no input and returns nothing. Its whole effect is the calls below, made in source
        /// order: four checkboxes, twelve text fields, one combo box, five date fields and three
        /// Currency fields.
        /// </summary>
        public void A99()
        {
            // Every call except the ComboBox passes this empty choiceList. The ComboBox supplies
            // its own SQL text in this slot instead.
            choiceList = "";
            // No call overrides this value, so the ComboBox below also gets style 0.
            dropDownStyle = 0;  /*0 - Simple, 1 - DropDown 2 - DropDownList*/
            // Stays empty for every call except the ComboBox, which passes the literal mask "C" in
            // this slot.
            maskEdit = "";      /*C,Z,D - maski pol edycyjnych TextBox,
                                Z - mask edit na zmiennopozycyjnych c,0,. 
                                D - na dacie 00/00/0000          */

            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            // These three lengths go unchanged to every call. Date, Currency and text fields alike
            // get maxLength 100, numLength 10 and dotLength 0.
            maxLength = 100;
            numLength = 10;
            dotLength = 0;

            // Colors are semicolon-separated three-part strings. All 25 parameters get the same
            // foreground, the same two background shades and gradientStyle 0, so a different look
            // for one field would need literals in that call.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            
            // All four comparison members are empty strings. Only the date calls pass oper itself;
            // the text, combo and Currency calls pass a literal "" in that slot. The checkboxes
            // pass "=" and the integer 1 where the others pass oper and equal.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Only this checkbox fills all three name slots, each with blok_raport. The three
            // grouping checkboxes that follow pass their own name first and leave the second and
            // third slots empty.
            this.WARS("CheckBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "blok_raport", "blok_raport", "blok_raport", 1, "Drukować bez pomijanych rejestrów",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "=", 1, lessThen, greaterThen);

            this.WARS("CheckBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "grup_rej", "", "", 1, "Grupować rejestry",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "=", 1, lessThen, greaterThen);

            this.WARS("CheckBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "grup_mag", "", "", 1, "Grupować magazyny",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "=", 1, lessThen, greaterThen);

            this.WARS("CheckBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "grup_velsavik", "", "", 1, "Grupować dowody",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "=", 1, lessThen, greaterThen);

            // From here on, the text fields and the combo box pass the same name in all three
            // slots, followed by the integer 1. The Indeks field further down is the one call
            // whose middle name differs.
            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "rejestr", "rejestr", "rejestr", 1, "Rejestr sprzedaży",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            // The choice list here is SQL built from three concatenated literals. The trailing
            // spaces keep "k" from joining "from" and "sl_literalny" from joining "where".
            // DISTINCT ON (wartosc) keeps one row per wartosc, aliased v, with its opis aliased k,
            // taken from rows whose kods is RODZFAKT.
            this.WARS("ComboBox",
                    maxLength,
                    numLength,
                    dotLength,
                    "select distinct on (wartosc) wartosc as v, opis as k " +
                    "from  iksys.sl_literalny " +
                    "where kods='RODZFAKT' ",
                    dropDownStyle,
                    "C",
                    "rodzaj", "rodzaj", "rodzaj", 1, "Rodzaj faktury",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "magazyn", "magazyn", "magazyn", 1, "Magazyn",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "typdo", "typdo", "typdo", 1, "Typ dowodu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            // The label text is where the codes 1, 2 and U are listed for the user. The call
            // itself passes the same empty mask and choice list as any free-text field.
            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "opera", "opera", "opera", 1, "Typ 1=przych,zakup, 2=rozchód magaz, U=usługi",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            // Unlike the other calls, the middle name is indek while the first and third are ind.
            // This matches the value assigned to fieldName above.
            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "ind", "indek", "ind", 1, "Indeks",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "nazwa", "nazwa", "nazwa", 1, "Nazwa asortymentu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "nip", "nip", "nip", 1, "NIP kontrahenta",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "naz_kon", "naz_kon", "naz_kon", 1, "Skrót kontrahenta",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "naz_odb", "naz_odb", "naz_odb", 1, "Skrót odbiorcy",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "naz_dos", "naz_dos", "naz_dos", 1, "Skrót dostawcy",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            // The five date fields pass widocznosc (3) instead of the 1 used by the text fields,
            // and the shared oper instead of a literal. Their labels ask the user to type dates as
            // RRRR-MM-DD.
            this.WARS("MonthCalendar",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "d_dowodu", "d_dowodu", "d_dowodu", widocznosc, "Data faktury   (RRRR-MM-DD)",
                    foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            this.WARS("MonthCalendar",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "term_p", "term_p", "term_p", widocznosc, "Termin płatności (RRRR-MM-DD)",
                    foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            this.WARS("MonthCalendar",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "d_sprzedazy", "d_sprzedazy", "d_sprzedazy", widocznosc, "Data sprzedaży  (RRRR-MM-DD)",
                    foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            this.WARS("MonthCalendar",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "d_vat", "d_vat", "d_vat", widocznosc, "Data VAT  (RRRR-MM-DD)",
                    foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            this.WARS("MonthCalendar",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "data", "data", "data", widocznosc, "Data dowodu magazynowgo (RRRR-MM-DD)",
                    foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            // The two akwizytor fields follow the plain TextBox pattern again: the same name three
            // times, the integer 1 and an empty comparison slot.
            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "nr_akwiz", "nr_akwiz", "nr_akwiz", 1, "Nr akwizytora",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("TextBox",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "naz_akwiz", "naz_akwiz", "naz_akwiz", 1, "Nazwisko akwizytora",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            // The three Currency fields pass the literal 3 rather than widocznosc, so changing
            // widocznosc affects only the date fields. nr_faktury and numer also use this kind and
            // share dotLength 0 with every other field.
            this.WARS("Currency",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "pr_rabatu", "pr_rabatu", "pr_rabatu", 3, "Procent rabatu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("Currency",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "nr_faktury", "nr_faktury", "nr_faktury", 3, "Nr faktury",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            this.WARS("Currency",
                    maxLength,
                    numLength,
                    dotLength,
                    choiceList,
                    dropDownStyle,
                    maskEdit,
                    "numer", "numer", "numer", 3, "Nr dowodu",
                    foreColor, backColor1, backColor2, gradientStyle,
                    "", equal, lessThen, greaterThen);

            // Called once each, only after every parameter has gone through WARS. A99 does not use
            // anything they return.
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
        #endregion
    }
}
