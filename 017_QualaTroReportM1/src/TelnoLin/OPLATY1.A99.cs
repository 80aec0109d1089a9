/*
 * Defines the filter fields for a report of water-service fees split by catchment and branch. A99
 * first resets the shared field attributes. It then reads the company row into TFirma. After that
 * it registers each filter through WARS, in the order the calls appear. Every call passes a
 * control type, a choice-list query or empty list, three field expressions, a caption, the shared
 * colours and a default operator and value. The catchment filter is added only for some branches.
 */
using System.IO;
using File=System.IO.File;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    //*****************   Ewidencja opłat za usługi wodne w podziale na zlewnie per oddział  
    public partial class OPLATY1 : ReportBase
    {
        public void A99()
        {
            // These defaults are passed by nearly every WARS call below. Changing one here changes
            // every field that passes it rather than a literal.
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

            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idoddz FROM iksys.v_firma1 ", 0);
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);

            // This is a union of six fee-type pairs, sorted by caption descending. The WARS call
            // below gives this field the default "=" "Stała".
            sel_o = @"SELECT 'S'  as v, 'Stała' as k union select 'Z' as v,'Zmienna' as k  union select 'P' as v,'Podwyższona' as k union select 'OS' as v,'Odsetki stała' as k union select 'OZ' as v,'Odsetki zmienna' as k  union select 'OP' as v,'Odsetki podwyższona' as k   order by k desc ";
            WARS("TextBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, "C", "r.typ_oplaty", "r.typ_oplaty", "r.typ_oplaty", 1, "Typ opłaty", foreColor, backColor1, backColor2, gradientStyle, "=", "Stała", lessThen, greaterThen);

          
            // The year field defaults to equality with rokKal.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rok_info", "r.rok_info", "rok_info", 1, "Rok informacji", foreColor, backColor1, backColor2, gradientStyle, "=", rokKal, lessThen, greaterThen);
            // The catchment filter is registered only when idoddz is not "A". For "A" the field
            // does not exist at all.
            if (TFirma[10] != "A") 
            {
                // The catchments offered are limited to the branch read from the first row of
                // iksys.nf_cnf.
                sel_z = "SELECT zlew as v, zlew||' '||zlew_nazwa as k FROM public.wpx_zlew WHERE oddz=(select idoddz from iksys.nf_cnf limit 1) ORDER BY oddz,zlew";
                WARS("TextBox", maxLength, numLength, dotLength, sel_z, dropDownStyle, "C", "r.zlew", "r.zlew", "r.zlew", 1, "Zlewnia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            // Each caption is built as k-o, so the value v stays separate from the text shown.
            sel_o = @"SELECT v as v, k||'-'||o as k FROM v_rodzaj_oplaty order by v";
            WARS("TextBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, "C", "r.rodz_oplaty", "r.rodz_oplaty", "r.rodz_oplaty", 1, "Rodzaj opłaty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			   
      

            selkum = @"
            			select '1' as v, '1 - Grupuj po oddziale' as k union
            			select '2' as v, '2 - Grupuj po Zlewni' as k union
            			select '3' as v, '3 - Grupuj po Oddziale, Rodzaju opłaty' as k union
            			select '4' as v, '4 - Grupuj po Oddziale, Zlewni i Rodzaju opłaty' as k  union
            			select '5' as v, '5 - Grupuj po Rodzaju opłaty' as k
            			order by v
            		  ";
            WARS("ComboBox", maxLength, numLength, dotLength, selkum, dropDownStyle, maskEdit, "grupuj", "", "", 1, "Grupowanie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r.d_dowodu", "r.d_dowodu", "r.d_dowodu", 1, "Data zapłaty ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r.prrmmz", "r.prrmmz", "r.prrmmz", 1, "Rok i mc księgowania zapłat RRRRMM", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r.termp", "r.termp", "r.termp", 1, "Termin płatności ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
           
            // The quarter column is cast to text. This is the only field passed widocznosc (3);
            // the others pass 1.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r.kwartal::text", "r.kwartal::text", "r.kwartal::text", widocznosc, "Nr kwartału tylko dla zmiennej", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Cancelled rows default to "=" "0". This call passes a dropDownStyle of 3 directly
            // instead of the shared value.
            WARS("CheckBox", maxLength, numLength, dotLength, "", 3, maskEdit, "r.anuluj", "r.anuluj", "r.anuluj", 1, "Anulowane", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "prrmm", "prrmm", "prrmm", 1, "Rok i mc księgowania RRRRMM", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			
			// Like the grouping field, these two checkboxes have empty expressions and a default
			// of 0.
			WARS("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "onlysum", "", "", 1, "Tylko podsumowania", foreColor, backColor1, backColor2, gradientStyle, oper, 0, lessThen, greaterThen); 
			WARS("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "przelicz", "", "", 1, "Pokaż kolumnę  90% zapłaty", foreColor, backColor1, backColor2, gradientStyle, oper, 0, lessThen, greaterThen);
			
			// The second expression wraps the flag in coalesce, so a missing rb.inne_koszty value
			// counts as false.
			WARS("CheckBox", maxLength, numLength, dotLength, "", 3, maskEdit, "rb.inne_koszty", "coalesce(rb.inne_koszty,false)", "rb.inne_koszty", 1, "Koszty egzekucji", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

    
            			
            x = 1;
        }
    }
}
