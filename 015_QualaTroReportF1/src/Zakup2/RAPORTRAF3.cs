/*
 * Sets up the filter fields of a purchase invoice report. A99 first stores shared default settings
 * in fields of the object, then passes them, call after call, to WARS. Each call also gets a
 * control kind, field names, a column expression and a Polish caption for one filter. The fields
 * act as defaults for every call, so a call that needs a different setting passes a literal in
 * that slot instead. ComboRokMc and ComboRokMc2 run last, after every WARS call.
 */
namespace QualaTro.Report.F1.Zakup2
{
    public partial class RAPORTRAF3 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// The field assignments must come before the WARS calls because each call reads the fields
        /// at the moment it runs; changing a field between two calls would affect only the calls
        /// after it.
        /// </summary>
        public void A99 ()
        {
            // Every value is stored boxed as object, so the same fields can hold numbers or
            // strings and be passed straight into the WARS argument slots.
            this.p1 = (((object)0));
            this.choiceList = (((object)""));
            this.dropDownStyle = (((object)0));
            this.maskEdit = (((object)""));
            // The value 3 goes to every WARS call below except the CheckBox, which passes 1 in
            // this slot.
            this.widocznosc = (((object)3));
            this.varName = (((object)"kon"));
            this.fieldName = (((object)"kontr.nip"));
            this.parName = (((object)"nip"));
            // These defaults are 100, 10 and 0. The three amount filters replace the last two with
            // 10 and 2, while Lp. faktury keeps 10 and 0.
            this.maxLength = (((object)100));
            this.numLength = (((object)10));
            this.dotLength = (((object)0));
            // Each colour is written as three semicol-separated numbers. The same foreground, the
            // two background colours and gradient style 0 go to every filter.
            this.foreColor = (((object)"0;0;0"));
            this.backColor1 = (((object)"230;232;222"));
            this.backColor2 = (((object)"237;235;224"));
            this.gradientStyle = (((object)0));
            // The four operator and comparison fields stay empty for every filter except the
            // CheckBox, which passes "=" and "1" in the oper and equal slots.
            this.oper = (((object)""));
            this.equal = (((object)""));
            this.lessThen = (((object)""));
            this.greaterThen = (((object)""));
            // Lists only contracts whose blokada flag is false, labelled as number/year. They are
            // ordered by year, then number, then rodz, so one number can appear once per year.
            this.sel_umowy = (((object)"select id as v, nr_umowy||\'/\'||rok as k from ks_umowy where blokada=false order by rok,nr_umowy,rodz"));
            // Besides the v and k columns, this query returns a third column o that joins the code
            // and its description with " - ".
            this.sel_kom = (((object)"select id as v, kom_org as k,kom_org||\' - \'||opis as o from sl_kom_org order by k"));
            // Rows with is_service true are left out, and the list is ordered by real_name.
            this.sel_osoba_potw = (((object)"SELECT osoba as v, real_name as k FROM iksys.users WHERE is_service=false ORDER BY real_name"));
            // Reads the entries of the KATPRIOR dictionary. coalesce keeps a missing opis from
            // turning the label into null, but it does not cover a null p.kods from the left join.
            this.sel_kontr_kat = (((object)@"select p.kods as v,p.kods||' - '||coalesce(p.opis,'') as k,p.kods||' - '||coalesce(p.opis,'')  as o from firma_slownik s
            				left join firma_slownik_poz p on s.id=p.id_firma_slownik
            				where s.kods='KATPRIOR' order by p.kods"));
            // The three names after the mask slot are a short name, a column expression prefixed
            // with x., and a second name.
            this.WARS("Currency", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "lp_fak", "x.lp_fak", "naz", this.widocznosc, "Lp. faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "d_wplywu", "x.d_wplywu", "d_wplywu", this.widocznosc, "Data wpływu faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nip", "x.nip", "nip", this.widocznosc, "NIP", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "skrot", "x.skrot", "skrot", this.widocznosc, "Skrót kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_kon", "x.nr", "nr_kon", this.widocznosc, "Numer kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // This call uses the category query and passes "C" in the mask slot instead of the
            // empty default, as the osoba_potw filter also does.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_kontr_kat, this.dropDownStyle, "C", "a_kat", "x.kat_priorytet", "b_kat", this.widocznosc, "Kategoria kontrahenta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "d_fak", "x.d_dowodu", "d_fak", this.widocznosc, "Data faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "term_p", "x.term_p", "term_p", this.widocznosc, "Termin płatności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Here the two names differ only by an a or b prefix on the same stem, as in most
            // later filters.
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ad_vat", "x.d_vat", "bd_vat", this.widocznosc, "Data VAT-u", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "ad_ksieg", "x.d_ksieg", "bd_ksieg", this.widocznosc, "Data kięgowania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_fak", "x.nr_dowodu", "nr_fak", this.widocznosc, "Numer faktury", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The choice list is an inline query rather than a field, so it is not shared with any
            // other call.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select id as v,spzap||\' - \'||opis as k from mg_spzap", this.dropDownStyle, this.maskEdit, "a_id_mg_spzap", "x.id_mg_spzap", "b_id_mg_spzap", this.widocznosc, "Sposób płatności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Passes 10 and 2 directly instead of the default 10 and 0 from the fields.
            this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "ak_netto", "x.k_netto", "bk_netto", this.widocznosc, "Kwota netto", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "ak_vat", "x.k_vat", "bk_vat", this.widocznosc, "Kwota VAT", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("Currency", this.maxLength, 10, 2, this.choiceList, this.dropDownStyle, this.maskEdit, "akwota", "x.kwota", "bkwota", this.widocznosc, "Kwota", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The two choices come from a UNION of constants. UNION does not fix row order, so F
            // may not always be listed first.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select 'F' as v,'Faktura' as k union select 'K' as v, 'Korekta' as k", this.dropDownStyle, this.maskEdit, "akorekta", "x.korekta", "bkorekta", this.widocznosc, "Faktura korekta/zwykła", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Unlike the other filters, this one has an empty column expression, passes 1 as
            // visibility and gives fixed comparison values "=" and "1".
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "banulow", "", "aanulow", 1, "Drukować faktury anulowane", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "1", this.lessThen, this.greaterThen);
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_umowy, this.dropDownStyle, this.maskEdit, "aid_ks_umowy", "x.id_ks_umowy", "bid_ks_umowy", this.widocznosc, "Numer umowy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Both names carry poz. after their a or b prefix, while the column expression uses x.
            // like the rest.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_kom, this.dropDownStyle, this.maskEdit, "apoz.id_sl_kom_org", "x.id_sl_kom_org", "bpoz.id_sl_kom_org", this.widocznosc, "Komórka organizacyjna", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The verbatim string keeps the backslash in S\X as a literal character in the
            // caption.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "astats_potw", "x.status_potw", "bstats_potw", this.widocznosc, @"Status potwierdzenia  S\X", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.sel_osoba_potw, this.dropDownStyle, "C", "aosoba_potw", "x.osoba_potw", "bosoba_potw", this.widocznosc, "Osoba potwierdzająca", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The same plain symbw is used for all three names and the column expression, with no
            // x. prefix.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select symbw as v, symbw as k from ks_waluta order by symbw", this.dropDownStyle, this.maskEdit, "symbw", "symbw", "symbw", this.widocznosc, "Waluta", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // Called only after every WARS call, so these two calls see all the settings made
            // above.
            this.ComboRokMc(true);
            this.ComboRokMc2(true, 1);
        }
    }
}
