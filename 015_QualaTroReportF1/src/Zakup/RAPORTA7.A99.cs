/*
 * Sets up a list of input fields. It first assigns shared defaults for length, visibility, colours
 * and comparison settings, then calls WARS once per field. Each call passes a control kind, an
 * optional value list or SQL query, three names, a column expression such as x.nr_dowodu, and a
 * label. Every call reads the shared defaults as arguments, so a call that needs something else
 * passes a literal in that position instead. The lookup queries used by the combo boxes each
 * return a v column and a k column. The method ends with ComboRokMc and ComboRokMc2, after all the
 * WARS calls.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA7 : ReportBase
    {
        /// <summary>
        /// The shared fields must be assigned before the first WARS call, because every call below
        /// reads them as arguments at the moment it is made.
        /// </summary>
        public void A99()
        {                      
            // Most calls pass the empty choiceList and maskEdit. The combo boxes put their own
            // query in the choiceList position, and the category combo also passes its own mask
            // "C".
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // Every field uses widocznosc 3 except the two checkboxes, which pass 1 directly.
            widocznosc = 3;
            varName = "rej";
            fieldName = "rej.rejestr";
            parName = "naz";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Colours are semicolon-separated number triples, and two background colours are
            // passed alongside gradientStyle.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            // All data fields pass the empty oper, equal, lessThen and greaterThen. Only the
            // checkboxes give oper "=", with equal set to "1" or "0".
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
               
            // The category query left-joins the dictionary header to its items, keeps only the
            // header with kods 'KATPRIOR', and orders by item code. coalesce keeps the label when
            // opis is null, so an item with code A and no description shows "A - " rather than a
            // null label. Column o repeats k.
            sel_kontr_kat = @"select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k,p.kods||' - '||coalesce(p.opis,'')  as o from firma_slownik s
            				left join firma_slownik_poz p on s.id=p.id_firma_slownik
            				where s.kods='KATPRIOR' order by p.kods";
        
            // The register list leaves out the row whose rejestr is '???' and labels each entry as
            // rejestr-nazwa, so register R1 named Zakup shows "R1-Zakup". The split string still
            // joins into one order by clause.
            WARS("ComboBox", maxLength, numLength, dotLength,
            "select id as v,rejestr||'-'||nazwa as k from ks_rejestry  where rejestr<>'???' order by "+
            		" rejestr", dropDownStyle, maskEdit, "aid_ks_rejestry",
                "x.id_ks_rejestry", "bid_ks_rejestry",
                widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "lp_fak",
                "x.lp_fak", "naz", widocznosc, "Lp. faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_wplywu",
                "x.d_wplywu",  "d_wplywu", widocznosc, "Data wpływu faktury", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nip",
                "x.nip", "nip", widocznosc, "NIP", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skrot",
                "x.skrot", "skrot", widocznosc, "Skrót kontrahenta", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_kon",
                "x.nr_kontr", "nr_kon", widocznosc, "Numer kontrahenta", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // The category combo uses the sel_kontr_kat query assigned above and passes "C" where
            // the other calls pass maskEdit.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_kontr_kat, dropDownStyle,
                "C", "a_kat", "x.kat_priorytet",
                "b_kat", widocznosc, "Kategoria kontrahenta", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_fak",
                "x.d_dowodu",  "d_fak", widocznosc, "Data faktury", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "term_p",
                "x.term_p",  "term_p", widocznosc, "Termin płatności", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                        
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ad_vat",
                "x.d_vat", "bd_vat", widocznosc, "Data VAT-u", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ad_ksieg",
                "x.d_ksieg", "bd_ksieg", widocznosc, "Data kięgowania", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "opis",
                "opis", "opis", widocznosc, "Opis", foreColor,backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);
            
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_fak",
                "x.nr_dowodu", "nr_fak", widocznosc, "Numer faktury", foreColor,
                backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            
            // The payment-method query has no order by, so the order of its entries is left to the
            // database.
            WARS("ComboBox", maxLength, numLength, dotLength,
            "select id as v,spzap||' - '||opis as k from mg_spzap",
            		dropDownStyle, maskEdit, "a_id_mg_spzap","x.id_mg_spzap", "b_id_mg_spzap",
                widocznosc, "Sposób płatności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The three amount fields override numLength and dotLength with 10 and 2. The other
            // Currency fields keep 10 and 0 from the shared values.
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "ak_netto",
                "x.k_netto", "bk_netto", widocznosc, "Kwota netto", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "ak_vat",
                "x.k_vat", "bk_vat", widocznosc, "Kwota VAT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            
            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "akwota",
               "x.kwota", "bkwota", widocznosc, "Kwota", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // A fixed two-row list built with union, giving value F labelled Faktura and value K
            // labelled Korekta. No table is read.
            WARS("ComboBox", maxLength, numLength, dotLength, @"select 'F' as v,'Faktura' as k union select 'K' as v, 'Korekta' as k",
                dropDownStyle, maskEdit, "akorekta",
                "x.korekta", "bkorekta",
                widocznosc, "Faktura korekta/zwykła", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "andowo",
                "x.ndowo", "andowo", widocznosc, "Numer dowodu", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // Both checkboxes pass an empty column expression, visibility 1 and oper "=". This one
            // compares with "1" and the next with "0".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "banulow",
                "", "aanulow", 1, "Drukować faktury anulowane", foreColor, backColor1, backColor2, gradientStyle,
                "=", "1", lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_rejestr",
                "", "",1, "Drukować zbiorczo rejestry", foreColor, backColor1, backColor2, gradientStyle,
                "=", "0", lessThen, greaterThen);
            
          	// Called only after all the WARS calls. The second call passes an extra argument, 1.
          	ComboRokMc(true);
            ComboRokMc2(true, 1);


        }
    }
}
