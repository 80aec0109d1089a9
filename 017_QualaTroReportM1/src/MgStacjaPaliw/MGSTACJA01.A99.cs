/*
 * Registers this report's filters. A99 first fills shared filter fields with defaults, then calls
 * WARS once per filter with those values plus that filter's control type, column names, visibility
 * code and caption, and ends with ComboRokMc and ComboRokMc2. The fields are read as arguments
 * when each call runs, so the assignments must come first.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw
{
public partial class MGSTACJA01 : ReportBase
{
    public void A99()
    {
        // Przekazanie parametrow startowych do filtrow
        // -------------------------------------------

        choiceList = "";
        dropDownStyle = 0;
        maskEdit = "";
        // Only the date filter passes widocznosc (3); text filters pass 1 and currency filters
        // pass 3 as literals.
        widocznosc = 3;
        varName = "sli";
        fieldName = "indek";
        parName = "kkk";
        // Shared defaults of 14, 10 and 0: Indeks passes 20 instead of 14, and the currency
        // filters pass 15 and 2, or 6 and 2, instead of 10 and 0.
        maxLength = 14;
        numLength = 10;
        dotLength = 0;
        foreColor = "0;0;0";
        backColor1 = "230;232;222";
        backColor2 = "237;235;224";
        gradientStyle = 0;
        // These start empty. Text filters pass a literal empty string where date and currency
        // filters pass oper, and the date filter passes an empty string instead of equal.
        oper = "";
        equal = "";
        lessThen = "";
        greaterThen = "";
        // The magazyn column, as a text box captioned Magazyn with visibility code 1.
        WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

        // Ustawienia filtra 'Typ dowodu' dla TextBox
        WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "typdo", "typdo", "typdo", 1, "Typ dowodu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

        // Ustawienia filtra 'Indeks' dla TextBox
        WARS("TextBox", 20, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

        // Ustawienia filtra 'Nazwa asortymentu' dla TextBox
        WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa2", "nazwa2", "nazwa2", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

        // Ustawienia filtra 'Sposób płatnosci' dla TextBox
        WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "spzap", "spzap", "spzap", 1, "Sposób płatności", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

        // Ustawienia filtra 'Data' dla MonthCalendar
        WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc, "Data dokumentu (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);

        // Ustawienia filtra 'Cena brutto (przed rabatem)' dla Currency
        WARS("Currency", maxLength, 15, 2, choiceList, dropDownStyle, maskEdit, "cena1", "cena1", "cena1", 3, "Cena brutto (przed rabatem)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        // Ustawienia filtra '% rabatu' dla Currency
        WARS("Currency", maxLength, 6, 2, choiceList, dropDownStyle, maskEdit, "poz.pr_rabatu", "poz.pr_rabatu", "poz.pr_rabaty", 3, "% rabatu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        // Ustawienia filtra 'Cena po rabacie' dla Currency
        WARS("Currency", maxLength, 15, 2, choiceList, dropDownStyle, maskEdit, "cena2", "cena2", "cena2", 3, "Cena po rabacie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        // lista do combo rok-miesac (lata i miesiace)
        ComboRokMc(true);
        // Both year-month lists are built after every WARS call, each with true.
        ComboRokMc2(true);
    }
}
}
