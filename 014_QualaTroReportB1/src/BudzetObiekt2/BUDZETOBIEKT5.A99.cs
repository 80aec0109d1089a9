/*
 * Builds the parameter form for a report. A99 first sets shared defaults in inherited fields, then
 * registers each input control in order through WARS, and ends with ComboRokMc(true). The value of
 * idfirm decides which report options, version selector and filter boxes are added. Combo boxes
 * take their choices from SQL that returns a value column v and a label column k.
 */
namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT5 : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            // These defaults are passed to most WARS calls below, so changing one changes every
            // control that uses it. Some calls pass literals instead, such as 1 for the drop-down
            // style or visibility, or "C" for the mask.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Both queries sort on v as text. With single-digit values, '1' still comes before
            // '2'.
            s3 = @"
                  select '1' as v , 'Wykonanie finansowe' as k
            union select '2' as v , 'Wykonanie z meldunków' as k
            order by v
                    ";
            // For PEC, wersja is fixed to "1" and no version combo is added. The report list also
            // offers only options 1 and 2. Every other firm gets options 3 and 4 as well, plus a
            // version choice.
            if (idfirm == "PEC" )
            {
               wersja = "1"; 
                s2 = @"
                  select '1' as v , 'Wykonanie narastąjace' as k
            union select '2' as v , 'Wykonanie narastąjace i miesięczne' as k
            order by v
                    ";
            }
            else
            {
                s2 = @"
                  select '1' as v , 'Wykonanie narastąjace' as k
            union select '2' as v , 'Wykonanie narastąjace i miesięczne' as k
            union select '3' as v , 'Wykonanie narastąjace + sprzedaż' as k
            union select '4' as v , 'Wykonanie narastąjace i miesięczne + sprzedaż' as k
            order by v
                    ";
                // The version values are 1, 2, 3 and 5, with no 4. Each label names a matching
                // account.
                sel_w = @"
                  select '1' as v, '1 wersja dla konta 501 ' as k
            union select '2' as v, '2 wersja dla konta 502 ' as k
            union select '3' as v, '3 wersja dla konta 503 ' as k
            union select '5' as v, '5 wersja dla konta 505 ' as k
            order by v
                    ";
                // This combo is bound to "wersja", the same field that PEC sets directly above.
                WARS("ComboBox", maxLength, numLength, dotLength, sel_w, dropDownStyle, maskEdit, "wersja", "", "", widocznosc, "Wersja budżetu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            } 


            // Both combos pass dropDownStyle as the literal 1, not the shared default of 0.
            WARS("ComboBox", maxLength, numLength, dotLength, s2, 1, maskEdit, "rap", "", "", widocznosc, "Rodzaj raportu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, s3, 1, maskEdit, "wyk", "", "", widocznosc, "Rodzaj wykonania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The filter names x.sub1 to x.sub3 carry different labels per firm. For PEC they are
            // Zlecenie, Remont and Dział; for ZGK they are Dział, Zlecenie and Podzlecenie. Any
            // other firm gets none of these filters.
            if (idfirm == "PEC")
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub1", "x.sub1", "x.sub1", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub2", "x.sub2", "x.sub2", 1, "Remont", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

                // The query lists the sub-codes of analytic 'NRZA' for the bound :rok and :ksiegi.
                // The coalesce keeps an empty description from turning the whole label into null.
                s4 = "SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods ";
                WARS("ComboBox", maxLength, numLength, dotLength, s4, dropDownStyle, "C", "x.sub3", "x.sub3", "x.sub3", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            else if (idfirm == "ZGK")
            {
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub1", "x.sub1", "x.sub1", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub2", "x.sub2", "x.sub2", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub3", "x.sub3", "x.sub3", 1, "Podzlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            // These three check boxes are added for every firm.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "przekr_ter", "", "", 1, "Tylko obiekty z przekr.term.wykon.", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "przekr_fin", "", "", 1, "Tylko obiekty z przekr.wart.wykon.", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "status", "status", "status", 1, "Status obiektu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The query sorts by wersja, then by pozycja padded with zeros to five characters, so
            // positions order as numbers. For example, 12 becomes '00012' and sorts before 100,
            // which becomes '00100'.
            sel_o = @"select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";


            WARS("ComboBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, maskEdit, "so.id", "so.id", "so.id", widocznosc, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
        }
    }
}
