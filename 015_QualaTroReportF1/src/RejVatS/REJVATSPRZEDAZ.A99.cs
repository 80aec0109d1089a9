/*
 * Registers the input parameters of a report. A99 first fills a set of shared size, appearance and
 * filter fields, then calls WARS once per control and passes those fields each time. Two combo
 * boxes take their choices from SQL queries. Text boxes take ranges and document or contractor
 * filters, and check boxes switch print options. The shared fields must be set before the first
 * WARS call, and pr must be computed before the period box uses it.
 */
namespace QualaTro.Report.F1.RejVatS
{
    public partial class REJVATSPRZEDAZ : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            x = 1;
            d = DataNowS("yyyyMMdd");
            // pr becomes the calendar year followed by a two-digit month. Adding 100 makes every
            // month three digits long, so 3 becomes 103, and cutting two characters from position
            // 1 yields 03. With rokKal 2024 the result is 202403.
            pr = ToString(rokKal, null) + Substring(ToString(ToInt(mcKal) + 100, null), 1, 2);
            // The fields from here down are read by nearly every WARS call below. Changing one of
            // them changes all controls that pass it, not just the next one.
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

            // Colours are semicolon-separated red;green;blue triples. backColor1 and backColor2
            // are the two ends of the background.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            // The comparison fields stay empty for most text boxes. Check boxes that need a
            // condition pass literal "=" and "0" in these positions instead.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The choices are the distinct dates in ks_dekvat, newest first. A null date is
            // replaced by 1999-01-01 so it still appears as a selectable text entry, and the same
            // text serves as both value and key.
            WARS("ComboBox", maxLength, numLength, dotLength,
                 @"select distinct  coalesce(data,'1999-01-01'::date)::text as v , coalesce(data,'1999-01-01'::date)::text as  k from ks_dekvat   order by k desc", 1,
                 maskEdit, "wersjad", "", "", 1,
                 "Wersja( od daty)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            // Each text box passes three related names, such as arrmm, rrmm and brrmm, in the
            // slots after the null mask.
            WARS("TextBox", maxLength, numLength,  dotLength, choiceList, dropDownStyle, null,
                 "arrmm", "rrmm", "brrmm", widocznosc, "Zakres danych RRRRMM", foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                 "asdowo", "sdowo", "bsdowo", widocznosc, "Symbol dowodu", foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                 "ndowo", "ndowo", "ndowo", widocznosc, "Numer dowodu", foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                 "prefix", "prefix", "prefix", widocznosc, "Prefix kontrahenta", foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);


            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
                 "nip", "nip", "nip", widocznosc, "NIP kontrahenta", foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            // From here the check boxes pass "=" and "0" in the operator and value slots rather
            // than the empty shared strings.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "synt", "", "", 1, "Drukować zbiorczy rejestr", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"zovat", "", "", 1,"Czy pobrać dane z pliku pomocniczego ?", foreColor, backColor1, backColor2, gradientStyle, "=","0", lessThen, greaterThen);


            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kont", "", "", 1,
                "Drukować wykaz kont rejestru?", foreColor, backColor1, backColor2, gradientStyle, "=", "0",
                lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "n_v", "", "", 1,
                "Drukować sprawdzenie Netto-Vat", foreColor, backColor1, backColor2, gradientStyle, "=", "0",
                lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rozr", "", "", 1,
                "Drukować kolumny rozrachunkowe", foreColor, backColor1, backColor2, gradientStyle, "=", "0",
                lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nd", "", "", 1,
                "Drukować kolumnę nd (nie podlegające PD)", foreColor, backColor1, backColor2, gradientStyle, "=", "0",
                lessThen, greaterThen);

            // Unlike the other text boxes, this one passes pr, the current year and month, in the
            // value slot.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "aprrmm", "prrmm", "bprrmm", widocznosc, "Okres sprawozdawczy VAT RRRRMM", foreColor, backColor1, backColor2, gradientStyle, oper, pr, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "orient", "", "", widocznosc, "Orientacja pozioma ", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

            // Lists every row of sl_zlece ordered by nr_zlece, with id as value, nr_zlece as key
            // and opis as an extra column.
            WARS("ComboBox", maxLength, numLength, dotLength,
                 @"select id as v ,nr_zlece as k,opis as o from sl_zlece order by nr_zlece", dropDownStyle,
                 maskEdit, "id_sl_zlece", "id_sl_zlece", "id_sl_zlece", 1,
                 "Rodzaj zlecenia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // These three check boxes pass 3 in the drop-down style slot instead of dropDownStyle,
            // and keep the empty operator and value.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, null, "druk_opis", "", "", widocznosc, "Drukuj opis dokumentu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, null, "sort_kontr", "", "", widocznosc, "Sortować po kontrahencie ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, null, "druk_unia", "", "", widocznosc, "Drukować unijnych ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            // The English-header option is offered only for firm codes REA and DEM. For any other
            // firm, ang_nagl is set to false directly and no control is registered for it.
            if (idfirm == "REA" || idfirm == "DEM")
            {
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "ang_nagl", "", "", widocznosc,
                    "Drukować angielski nagłówek ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            }
            else
                ang_nagl = false;

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, null, "grid", "", "", widocznosc, "Generuj widok", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
    }
}
