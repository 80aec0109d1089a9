/*
 * Sets up the filter fields of a purchase-invoice report by filling a set of shared default fields
 * and then calling WARS once per field. Each WARS call takes a control kind ("TextBox",
 * "ComboBox", "MonthCalendar", "Currency", "CheckBox"), size settings, a choice list or SQL query,
 * a name, a column expression, a second name, visibility, a label, colours and operator values.
 * Most arguments come from the shared fields, so the defaults must be assigned before the first
 * WARS call. A few calls override single arguments with literals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
	public partial class RAPORTA3 : ReportBase
    {
       
        /// <summary>
        /// Sets the shared values first, then registers every field through WARS, and ends with the
        /// ComboRokMc and ComboRokMc2 calls.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // This visibility value goes to every WARS call except the "banulow" check box, which
            // passes 1 instead.
            widocznosc = 3;
            
			varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
            maxLength = 100;
            // numLength 10 and dotLength 0 are the defaults. The three amount fields pass 10 and 2
            // directly, so they get the same length but two decimals.
            numLength = 10;
            dotLength = 0;
            // Colours are three numbers separated by semicolons. The same foreground and both
            // background values go to every call.
            foreColor = "0;0;0"; //0;0;0
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            // The empty operator strings are passed to every call. Only the check box supplies its
            // own oper "=" and equal "1".
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Lists only contracts with blokada=false. The label k joins the contract number and
            // year with a slash.
            sel_umowy = "select id as v, nr_umowy||'/'||rok as k from ks_umowy where blokada=false order by rok,nr_umowy,rodz";
            sel_kom = "select id as v, kom_org as k,kom_org||' - '||opis as o from sl_kom_org order by k";
            sel_osoba_potw = "SELECT osoba as v, real_name as k FROM iksys.users WHERE is_service=false ORDER BY real_name";
            // The left join starts from the dictionary header filtered on kods='KATPRIOR'.
            // coalesce keeps a missing description from making the whole label null, so the label
            // is just "code - ".
            sel_kontr_kat = @"select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k,p.kods||' - '||coalesce(p.opis,'')  as o from firma_slownik s
            				left join firma_slownik_poz p on s.id=p.id_firma_slownik
            				where s.kods='KATPRIOR' order by p.kods";
		
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "lp_fak", "x.lp_fak", "lp_fak", widocznosc, "Lp. faktury", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); //Currency
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_wplywu", "x.d_wplywu", "d_wplywu", widocznosc, "Data wpływu faktury", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nip", "x.nip", "nip", widocznosc, "NIP", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "skrot", "x.skrot", "skrot", widocznosc, "Skrót kontrahenta", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_kon", "x.nr", "nr_kon", widocznosc, "Numer kontrahenta", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Like the call for "aosoba_potw", this passes "C" in the maskEdit position instead of
            // the shared empty mask.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_kontr_kat, dropDownStyle, "C", "a_kat", "x.kat_priorytet", "b_kat", widocznosc, "Kategoria kontrahenta", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_fak", "x.d_dowodu", "d_fak", widocznosc, "Data faktury", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "term_p", "x.term_p", "term_p", widocznosc, "Termin płatności", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Many fields pass an a-prefixed name first and a b-prefixed name third, such as
            // "ad_vat" and "bd_vat". Single fields such as "nip" pass the same name twice.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ad_vat", "x.d_vat", "bd_vat", widocznosc, "Data VAT-u", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ad_ksieg", "x.d_ksieg", "bd_ksieg", widocznosc, "Data kięgowania", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The column is given without the "x." prefix used by most other fields, as is "symbw"
			// below.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "opis", "opis", "opis", widocznosc, "Opis", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_fak", "x.nr_dowodu", "nr_fak", widocznosc, "Numer faktury", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,spzap||' - '||opis as k from mg_spzap", dropDownStyle, maskEdit, "a_id_mg_spzap", "x.id_mg_spzap", "b_id_mg_spzap", widocznosc, "Sposób płatności", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "ak_netto", "x.k_netto", "bk_netto", widocznosc, "Kwota netto", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); //Currency
			WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "ak_vat", "x.k_vat", "bk_vat", widocznosc, "Kwota VAT", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); //Currency
			WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "akwota", "x.kwota", "bkwota", widocznosc, "Kwota", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); //Currency

            // The choices come from a constant query with no table: F for an ordinary invoice, K
            // for a correction.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'F' as v,'Faktura' as k union select 'K' as v, 'Korekta' as k", dropDownStyle, maskEdit, "akorekta", "x.korekta", "bkorekta", widocznosc, "Faktura korekta/zwykła", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


            // Unlike the others, this call passes an empty column expression and visibility 1. Its
            // b/a name order is the reverse of the a/b pattern used elsewhere.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "banulow", "", "aanulow", 1, "Drukować faktury anulowane", foreColor, backColor1, backColor2, gradientStyle,"=", "1", lessThen, greaterThen); //CheckBox


            WARS("ComboBox", maxLength, numLength, dotLength, sel_umowy, dropDownStyle, maskEdit, "aid_ks_umowy", "x.id_ks_umowy", "bid_ks_umowy", widocznosc, "Numer umowy", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);			
			WARS("ComboBox", maxLength, numLength, dotLength, sel_kom, dropDownStyle, maskEdit, "apoz.id_sl_kom_org", "x.id_sl_kom_org", "bpoz.id_sl_kom_org", widocznosc, "Komórka organizacyjna", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);			
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "astats_potw", "x.status_potw", "bstats_potw", widocznosc, "Status potwierdzenia  S\\X", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, sel_osoba_potw, dropDownStyle, "C", "aosoba_potw", "x.osoba_potw", "bosoba_potw", widocznosc, "Osoba potwierdzająca", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, "select symbw as v, symbw as k from ks_waluta order by symbw", dropDownStyle, maskEdit, "symbw", "symbw", "symbw", widocznosc, "Waluta", foreColor  , backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			
			// These two calls come after all WARS calls and take only literal arguments, none of
			// the shared fields set above.
			ComboRokMc(true);
			ComboRokMc2(true, 1);
		}
		
	}

}
