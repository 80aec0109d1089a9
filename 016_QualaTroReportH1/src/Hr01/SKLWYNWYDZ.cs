/*
 * Sets up the report's input controls by assigning shared style fields and then registering each
 * control through repeated WARS calls. Most calls reuse the same length, colour and visibility
 * fields, so they are assigned first. Dropdown contents come from SQL strings built beforehand.
 * The controls are a date, two dictionary-based combos, two text boxes, a status combo and a
 * grouping combo.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.Hr01
{
    public partial class SKLWYNWYDZ : ReportBase
    {
        public void A99() // Przygotowanie kontrolek
        {
            // These values are shared by every WARS call below, so changing one affects all
            // controls except where a call passes its own literal instead.
            choiceList = ""; dropDownStyle = 0; maskEdit = ""; widocznosc = 3; varName = "sli"; fieldName = "indek"; parName = "kkk"; maxLength = 14; numLength = 10; dotLength = 0; foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0;
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // distinct on (poz.kods) keeps one row per code; each row gives v as the code and k as
            // the code and description joined by a space.
            dz = @" SELECT distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            	";

            grupstan = @"SELECT distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			FROM ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
            	";

            // dat is passed right after "=", in the slot where the other calls pass oper and
            // equal.
            dat = Now();
            // Unlike the filters below, this control gets empty column and parameter names.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "datap", "", "", widocznosc, "Raport na dzień", foreColor, backColor1, backColor2, gradientStyle, "=", dat, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C", "grupa_st", "um.grupa_st", "grupa_st", widocznosc + 0, "Grupa stanowiskowa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "um.dzial", "dzial", widocznosc + 0, "Dzial", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "p.nr_prac", "nr_prac", widocznosc + 0, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "p.nazwisko", "nazwisko", widocznosc + 0, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // This call passes 1 instead of widocznosc, and "P" where the other calls pass equal.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Pracujący' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "p.prac", "p.prac", "p.prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);

            selkum = @"
            			select 'D' as v, 'D - Dział' as k
            			order by k
            		  ";
            // "D - Dział" matches the k text of the only row selkum returns.
            WARS("ComboBox", maxLength, numLength, dotLength, selkum, dropDownStyle, maskEdit, "grupowanie", "", "", widocznosc + 0, "Grupowanie", foreColor, backColor1, backColor2, gradientStyle, oper, "D - Dział", lessThen, greaterThen);

        }

    }
}
