/*
 * Builds the parameter form for this report. A99 first sets the shared control-setting fields to
 * common defaults, then calls WARS once per filter control, passing those fields together with
 * each control's type, names, caption and, for combo boxes, the SQL query that fills its list.
 * Text boxes and most combo boxes use the defaults as they are, while the sort combo and the two
 * check boxes override visibility, drop-down style or the comparison arguments inline.
 * ComboRokMc(true) is called last, after every WARS call.
 */
using System.Runtime.CompilerServices;
namespace QualaTro.Report.H1.HrNieobecnosci
{
    using QualaTro.Algor;
    public partial class WYKORZURL : ReportBase
    {
        public void A99()
        {
            // These are defaults shared by the WARS calls below. A call that needs a different
            // value passes it inline rather than changing the field, so every later call still
            // sees the values set here.
            this.choiceList = "";

            this.dropDownStyle = 0;

            this.maskEdit = "";

            // Visibility 3 is the default for filter controls; the sort combo and both check boxes
            // pass 1 instead.
            this.widocznosc = 3;

            this.varName = "sli";

            this.fieldName = "indek";

            this.parName = "kkk";

            this.maxLength = 14;

            this.numLength = 10;

            this.dotLength = 0;

            // Colours are written as three semicolon-separated components. The two background
            // values and gradientStyle are passed unchanged to every control.
            this.foreColor = "0;0;0";

            this.backColor1 = "230;232;222";

            this.backColor2 = "237;235;224";

            this.gradientStyle = 0;

            this.oper = "";

            this.equal = "";

            this.lessThen = "";

            this.greaterThen = "";

            {
                WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_prac", "nr_prac", "nr_prac", this.widocznosc, "Numer ewidencyjny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            }
            ;

            {
                WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwisko", "nazwisko", "nazwisko", this.widocznosc, "Nazwisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            }
            ;

            {
                // For combo boxes, the choice-list argument carries a SQL query returning a column
                // v and a label column k, built as code, a space, then description. The mask
                // argument is "C". Departments come from the DZIAŁ dictionary, filtered by
                // kadry.where_dzial on that combined text.
                WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select poz.kods as v, poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where  kadry.where_dzial(poz.kods||' '||poz.opis::text)   order by poz.kods", this.dropDownStyle, "C", "dzial", "dzial", "dzial", this.widocznosc, "Dział", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            }
            ;

            {
                WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2", this.dropDownStyle, "C", "prdz2", "prdz2", "prdz2", this.widocznosc, "Miejsce pracy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            }
            ;

            {
                // distinct on (poz.kods), together with the matching order by, keeps one row per
                // code, so a code listed twice in GRUPSTAN appears only once.
                WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'  order by poz.kods", this.dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", this.widocznosc, "Grupa Stanowiskowa", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            }
            ;

            {
                // Sort options are a fixed union of four code/label pairs (N, E, D, M). This call
                // passes drop-down style 1 instead of 0, and empty strings for the last two name
                // arguments and for oper.
                WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, "C", "sort", "", "", 1, "Sort danych", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            }
            ;

            {
                // Check boxes pass drop-down style 3, with the comparison "=" and the string "0"
                // as the equal value.
                WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "prac", "prac", "prac", 1, "Drukować pracowników z archiwum ?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", "0", this.lessThen, this.greaterThen);
            }
            ;

            {
                WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "kategoria", "kategoria", "kategoria", this.widocznosc, "Kategoria", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            }
            ;

            {
                // Unlike the archive check box, the second name argument here is a SQL expression
                // that maps a null d_end to false and any set date to true. Equal is passed as the
                // integer 0 rather than the string "0".
                WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "zwolnienie", @"case when d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 0, this.lessThen, this.greaterThen);
            }
            ;

            // Runs only after all the controls above have been registered.
            ComboRokMc(true);
        }
    }
}
