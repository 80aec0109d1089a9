/*
 * Builds the parameter form of a report in A99. It first fills a set of shared presentation
 * settings with defaults, then registers inputs one after another through WARS. Each call gives a
 * control type, a list of choices or a query that supplies them, a name, a caption and colours.
 * Most calls reuse the shared settings unchanged, and a few override single values inline, such as
 * a different background, a coloured caption or a two-decimal amount. The priority combo takes its
 * choices from the query in sel_kat, and two extra inputs are added only when idfirm equals "DEM".
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Rozselect
{
    public partial class ROZSELECT: ReportBase
    {
        /// <summary>
        /// Every shared value is assigned before the first WARS call because the calls read them as
        /// arguments. sel_kat and d must be set before the priority combo and the report-date
        /// calendar that use them.
        /// </summary>
        public void A99()
        {
            // Lists the entries of the dictionary whose code is KATPRIOR, giving the code as value
            // and "code - description" as label. coalesce keeps a missing description from nulling
            // the whole label, so code A1 with no description gives "A1 - ". Because of the left
            // join, a KATPRIOR header with no entries still yields one row whose value and label
            // are null.
            sel_kat = @"select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k
            			from firma_slownik s
            			left join firma_slownik_poz p on s.id=p.id_firma_slownik
            			where s.kods='KATPRIOR' order by p.kods";
            // Passed to the "dzien" calendar, in the argument slot where other inputs pass equal
            // or a preselected label.
            d = DataNowS("yyyy-MM-dd");
            // Defaults shared by the WARS calls below. A call that needs another value writes it
            // inline instead of changing these fields, so later calls still receive the defaults.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "aa.konto";
            parName = "kkk";
            maxLength = 1000;
            numLength = 10;
            dotLength = 0;
            // Colours are "R;G;B" strings. "255;119;81" is passed in place of backColor1 for
            // rok_mc, dzien and konto.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Each choice query unions literal rows and sorts by the extra column o, which fixes
            // the order B, A, B+A. The argument after oper, "B bieżące", matches the label of the
            // first row. These combos pass their name once and leave the next two name slots
            // empty, unlike the text inputs further down, which repeat it three times.
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o", 1, maskEdit, @"a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko", foreColor, backColor1, backColor2, gradientStyle, oper, @"B bieżące", lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ", 1, maskEdit, @"n_z", "", "", 1, "N należności, Z zobowiązania", foreColor, backColor1, backColor2, gradientStyle, oper, @"N należności", lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'I' as v, 'I-Pozostałe' as k,3 as o order by o ", 1, maskEdit, @"kpi", "", "", 1, "K kontrahent,P pracownik ,I pozostałe", foreColor, backColor1, backColor2, gradientStyle, oper, @"K kontrahent", lessThen, greaterThen);
            // Only for idfirm "DEM" are two more inputs registered: a K/P/Z combo and a KontrPerso
            // input bound to fr.id_kontr_perso.
            if (idfirm == "DEM")
            {
                WARS("ComboBox", maxLength, numLength, dotLength, @"select 'K' as v, 'K kontrahent' as k, 1 as o union select 'P' as v, 'P-Pracownik' as k, 2 as o union select 'Z' as v, 'Z-Zleceniobiorca' as k,3 as o order by o ", 1, maskEdit, @"zlepr", @"zlepr", @"zlepr", 1, @"K kontrahent,P pracownik ,Z Zleceniobiorca", foreColor, backColor1, backColor2, gradientStyle, oper, @"K kontrahent", lessThen, greaterThen);
                WARS("KontrPerso", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, @"fr.id_kontr_perso", @"fr.id_kontr_perso", @"fr.id_kontr_perso", 1, @"Wybierz NIPa kotku", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            // The values here are the numbers 1 and 2 rather than letters, and the caption spells
            // out what each means. No preselected label is given, only equal.
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 1 as v, '1' as k union select 2 as v, '2' as k ", 1, maskEdit, @"f12", "", "", 1, "1-Nierozliczone, 2-rozliczone", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 'B' as v, 'B' as k union select 'T' as v, 'T' as k ", 1, maskEdit, @"bwf", "", "", 1, "Sprawdzić wystąpienie faktury B-Brak, T-faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // rok_mc is both the name of the input registered here and the field processed at the
            // end of the method.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "rok_mc", "", "", widocznosc, "Uwzględnić rozrachunki do ROK | MC", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Calendars pass 3 where other inputs pass dropDownStyle. "dzien" alone gets d in the
            // slot after oper, while d_ter passes null there instead of equal.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, @"dzien", "", "", 3, "Raport na dzień", foreColor, "255;119;81", backColor2, gradientStyle, oper, d, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, @"d_fak", "", "", 3, "Data faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, @"d_zap", "", "", 3, "Data zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, @"d_ter", "", "", 3, "Termin płatności", foreColor, backColor1, backColor2, gradientStyle, oper, null, lessThen, greaterThen);
            // These amount inputs take 10 digits and 0 decimals from the shared numLength and
            // dotLength.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"r_kalf", "", "", 2, "Rok księgowania faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"m_kalf", "", "", 2, "M-c księgowania faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"r_kalz", "", "", 2, "Rok dokonania zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"m_kalz", "", "", 2, "M-c dokonania zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Overrides the shared lengths inline with 10 digits and 2 decimals, without touching
            // numLength or dotLength for the calls that follow.
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, @"saldo_fak", "", "", 3, "Saldo faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Text inputs pass null in the mask slot instead of maskEdit.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"konto", @"konto", @"konto", widocznosc, "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"nr_dowodu", @"nr_dowodu", @"nr_dowodu", widocznosc, "Numer faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"wyrpar", @"wyrpar", @"wyrpar", widocznosc, "Wyr.parowania/numer faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"opis", "", "", 1, "Opis na fakturze", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"sd", "", "", 1, "Rejestr sd", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"nr_zlece", "", "", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"nr_akwiz", "", "", 1, "Akwizytor", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"nip", @"nip", @"nip", widocznosc, "NIP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"naz_kon", @"naz_kon", @"naz_kon", widocznosc, "Skrót kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"miejsce_kon", @"miejsce_kon", @"miejsce_kon", widocznosc, "Miejscowość kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The only combo fed from a database query (sel_kat) rather than literal rows, and the
            // only one that passes mask "C".
            WARS("ComboBox", maxLength, numLength, dotLength, sel_kat, 1, @"C", @"kat_priorytet", @"kat_priorytet", @"kat_priorytet", widocznosc, "Priorytet", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, @"kod", @"kod", @"kod", widocznosc, "Kod pocztowy kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The only input with its own foreground colour, "250;120;0" instead of foreColor.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_kon_pr_zl", "nr_kon_pr_zl", "nr_kon_pr_zl", widocznosc, "Nr kontrahenta / pracownika", "250;120;0", backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Runs after all inputs are registered, passing rok_mc through Coalesce with "" as the
            // fallback value.
            rok_mc = Coalesce(rok_mc, "");
        }
    }
}
