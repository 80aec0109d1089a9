/*
 * Declares the input controls for a report. The method first stores shared default settings in
 * fields, then passes those fields, with literal overrides for some controls, to one WARS call per
 * input, and finally calls ComboRokMc(true).
 */
using System.Linq;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class BOURLOP : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// The fields must be assigned before the WARS calls, because each call reads their current
        /// values as arguments.
        /// </summary>
        public void A99()
        {
            choiceList = "" ;
            dropDownStyle = 0 ;
            maskEdit = "" ;
            widocznosc = 3 ;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            // The colours are semicolon-separated three-number strings.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "" ;
            lessThen = "";
            // The defaults go into nine WARS calls. Each call passes a control type, the sizing
            // and choice settings, three name strings, a visibility value and a caption.
            greaterThen = "";WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Choice lists are SQL queries returning a value column v and a display column k. Here
            // the rows are dictionary entries under the code DZIAŁ, filtered through
            // kadry.where_dzial.
            WARS( "ComboBox", maxLength, numLength, dotLength, "select poz.kods as v, poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where  kadry.where_dzial(poz.kods||' '||poz.opis::text)  order by poz.kods", dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Overrides dropDownStyle and widocznosc with 1, instead of the defaults 0 and 3.
            WARS( "ComboBox", maxLength, numLength, dotLength, "select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2", 1, "C", "prdz2", "prdz2", "prdz2", 1, "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS( "ComboBox", maxLength, numLength, dotLength, "select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'  order by poz.kods", dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa Stanowiskowa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The sort choices N, E and D come from a union query. The last two name strings and
            // the operator are empty, unlike in the filter controls.
            WARS( "ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k", 1, "C", "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "prac", "prac", "prac", 1, "Drukować pracowników z archiwum ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS( "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The second name string is a SQL expression that turns d_end into true or false,
            // rather than a plain column name.
            WARS( "CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "zwolnienie", "case when d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            ComboRokMc(true);
            
        }
    }
}
