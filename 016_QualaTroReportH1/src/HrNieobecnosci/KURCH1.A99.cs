/*
 * Builds the filter form for an absence report by calling WARS once per field, in display order.
 * Each call passes a control kind (TextBox, MonthCalendar, ComboBox or CheckBox), size limits, a
 * choice list, a style, a mask, three names, a visibility value, a Polish label, colors and
 * comparison values. The instance fields set at the top act as shared defaults that most calls
 * read back. Individual calls override some of those defaults inline. After the field list,
 * ComboRokMc and ComboRokMc2 are called.
 */
namespace QualaTro.Report.H1.HrNieobecnosci
{
    using QualaTro.Algor;


    public partial class KURCH1 : ReportBase
    {

        public void A99()
        {

            // These values are assigned before any WARS call because the calls pass them straight
            // back as arguments. Calls that need a different value pass a literal in that position
            // instead, for example dropDownStyle 3 for data_dzien, zwolnienie and lista, or
            // visibility 1 instead of widocznosc 3 for sort, dzial, prdz2 and the summary
            // checkboxes.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "sli";
            this.fieldName = "indek";
            this.parName = "kkk";
            this.maxLength = 14;
            this.numLength = 10;
            this.dotLength = 0;
            // Colors are written as "R;G;B" strings. All calls use this foreground, the two
            // background shades and gradientStyle 0.
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;

            // The four comparison arguments default to empty strings. Only the last three checkbox
            // calls override them, passing "=" together with 0 or 1 in place of equal.
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";


            // For plain fields the same column name is passed in all three name positions, so
            // nr_prac is used unchanged throughout.
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_prac", "nr_prac", "nr_prac", this.widocznosc, "Numer ewidencyjny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwisko", "nazwisko", "nazwisko", this.widocznosc, "Nazwisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "d_od", "d_od", "d_od", this.widocznosc, "Data nieobecności od  (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "d_do", "d_do", "d_do", this.widocznosc, "Data nieobecności do  (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // data_dzien passes empty second and third names, the same pattern used by the sort,
            // info and summary controls. Unlike d_od and d_do, it does not repeat its own name
            // there.
            WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "data_dzien", "", "", this.widocznosc, "Nieobecności w dniu (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // For ComboBox fields, the choice list is an SQL query returning a value column v and
            // a display column k, and the mask is "C". Here each code is shown next to its
            // description, and only rows with status = false are listed.
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select kuide as v, kuide || ' ' || kuop2 as k from ka_kcslow where status = false order by kuide", this.dropDownStyle, "C", "kuide", "kuide", "kuide", this.widocznosc, "Kod nieobecności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The sort choices are built from three literal rows joined with union: N for surname,
            // E for employee number and K for absence code. Unlike the other combos, it passes 1
            // for dropDownStyle and an empty oper.
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'K' as v, 'Kod nieobecności' as k", 1, "C", "sort", "", "", 1, "Sort danych", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            // The second name is qualified as x.dzial, while the first and third names stay dzial.
            // The offered departments come from the DZIAŁ dictionary, filtered through
            // kadry.where_dzial.
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where  kadry.where_dzial(poz.kods||' '||poz.opis::text)  order by poz.kods", this.dropDownStyle, "C", "dzial", "x.dzial", "dzial", 1, "Dział", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2", this.dropDownStyle, "C", "prdz2", "prdz2", "prdz2", 1, "Miejsce pracy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // distinct on (poz.kods) combined with order by poz.kods keeps one row per
            // position-group code, even if the dictionary join yields duplicates.
            WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'  order by poz.kods", this.dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", this.widocznosc, "Grupa Stanowiskowa", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "kategoria", "kategoria", "kategoria", this.widocznosc, "Kategoria", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The second argument is an SQL case expression that yields true when d_end is set and
            // false when it is null. The third name, zwolnieni, differs from the first.
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "zwolnienie", "case when d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "rok_wyp", "rok_wyp", "rok_wyp", this.widocznosc, "Rok wypłacania nieobecności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "mc_wyp", "mc_wyp", "mc_wyp", this.widocznosc, "Miesiąc wypłacania nieobecności", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "lista", "lista", "lista", this.widocznosc, "Czy podpięto listę płac", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // The info and podsumowanie checkboxes pass "=" with 0, while druk_podsumowanie passes
            // "=" with 1.
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "info", "", "", this.widocznosc, "Drukuj nieobecności informacyjne", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 0, this.lessThen, this.greaterThen);
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "druk_podsumowanie", "", "", 1, "Drukować podsumowanie ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 1, this.lessThen, this.greaterThen);
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "podsumowanie", "", "", 1, "Podsumowanie na nowej stronie ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 0, this.lessThen, this.greaterThen);


            // These run only after every WARS call has been made, with true, and with true and 1
            // respectively.
            this.ComboRokMc(true);
            this.ComboRokMc2(true, 1);
            
        }

    }
}
