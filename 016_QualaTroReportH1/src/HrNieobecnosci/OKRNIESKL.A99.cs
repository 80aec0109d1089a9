/*
 * Declares the filter fields of an absence report. A99 first loads shared defaults into inherited
 * base fields, then makes one WARS call per field, passing those defaults together with per-field
 * values. Each call gives a control kind, three name strings, a visibility value and a Polish
 * caption. For combo boxes it also gives an SQL query returning v and k columns. The calls read
 * the base fields, so the assignments must run first.
 */
namespace QualaTro.Report.H1.HrNieobecnosci
{
    using QualaTro.Algor;

    public partial class OKRNIESKL : ReportBase
    {
        public void A99()
        {

            // These defaults are reused by most calls below. A call that needs another value
            // passes a literal in its place and leaves these fields unchanged.
            base.choiceList = "";
            base.dropDownStyle = 0;
            base.maskEdit = "";
            base.widocznosc = 3;
            base.varName = "sli";
            base.fieldName = "indek";
            base.parName = "kkk";
            base.maxLength = 14;
            base.numLength = 10;
            base.dotLength = 0;
            base.foreColor = "0;0;0";
            base.backColor1 = "230;232;222";
            base.backColor2 = "237;235;224";
            base.gradientStyle = 0;
            base.oper = "";
            base.equal = "";
            base.lessThen = "";
            base.greaterThen = "";

            // Text filters take every default, so the same name fills all three name positions.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_od", "d_od", "d_od", widocznosc, "Data nieobecności od  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_do", "d_do", "d_do", widocznosc, "Data nieobecności do  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Passes dropDownStyle 1, mask "C" and visibility 1 instead of the defaults. The names
            // carry the mp. table alias.
            WARS("ComboBox", maxLength, numLength, dotLength, "select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2", 1, "C", "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Only codes with status = false are listed, ordered by kuide.
            WARS("ComboBox", maxLength, numLength, dotLength, "select kuide as v, kuide ||' - '|| kuop2 as k from ka_kcslow where status = false order by kuide", dropDownStyle, "C", "l.kuide", "l.kuide", "l.kuide", widocznosc, "Kod nieobecności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Two fixed rows, N and E, come from a union. Unlike most fields, the last two names
            // are empty.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, "C", "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Each department row is kept only where kadry.where_dzial accepts its code and
            // description joined as text.
            WARS("ComboBox", maxLength, numLength, dotLength, "select poz.kods as v, poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where  kadry.where_dzial(poz.kods||' '||poz.opis::text)  order by poz.kods", dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // distinct on (poz.kods) keeps one row per code. PostgreSQL requires that expression
            // to lead the order by, which it does here.
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'  order by poz.kods", dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa Stanowiskowa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The equal argument is "P", the Aktywni row. The query has a third column, o, holding
            // the caption.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, "C", "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

            // The second name is an SQL expression that is true when um.d_end is set. oper "=" is
            // paired with equal 0 passed as a number, and dropDownStyle is 3.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "zwolnienie", "case when um.d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            // Here equal is the string "1", and both later names are empty.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "podsumowanie", "", "", 1, "Drukować podsumowanie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);


        } // void
    } //class
} // namespace
