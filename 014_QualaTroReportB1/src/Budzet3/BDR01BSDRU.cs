/*
 * Builds the parameter form for this report. A99 first sets shared fields that every following
 * WARS call passes as arguments. It then registers combo boxes for budget version and for object,
 * plus three sub1 to sub3 inputs whose order and sources depend on idfirm. Last, it calls
 * ComboRokMc and assigns grid.
 */
using System.Resources;
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.B1.Budzet3
{
    public partial class BDR01BSDRU : ReportBase
    {
        public void A99()
        {

            // These values are read by every WARS call below, so they must be set first, and
            // changing one here affects every control that passes it.
            this.choiceList = @"";
            this.dropDownStyle = 0;
            this.maskEdit = @"";
            this.widocznosc = 3;
            this.varName = "kon";
            this.fieldName = "aa.konto";
            this.parName = "kkk";
            this.maxLength = 100;
            this.numLength = 10;
            this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = @"";
            this.equal = @"";
            this.lessThen = @"";
            this.greaterThen = @"";
            // Each row gives a value column v and a caption k; for example, version 3 with title
            // Plan yields k '3 - Plan'.
            this.sel_w = @"select wersja as v, wersja||' - '||tytul as k from pr_deklaracja order by v";
            WARS("ComboBox", maxLength, numLength, dotLength, this.sel_w, dropDownStyle, maskEdit, "wersja", "wersja", "wersja", widocznosc, "Wersja budżetu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Padding pozycja to five digits makes positions sort as numbers, so 2 becomes 00002
            // and comes before 10 as 00010.
            this.sel_o = @"select id as v, 'Wersja '||wersja||'  Obiekt nr '||pozycja||'   '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok  order by wersja,lpad(pozycja::text,5,'0')";
            WARS("ComboBox", maxLength, numLength, dotLength, this.sel_o, dropDownStyle, maskEdit, "id", "id", "id", widocznosc, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Only PEC and ZGK get sub1 to sub3 inputs; any other idfirm gets the two combos
            // alone.
            if (this.idfirm == "PEC")
            {
                // The sub inputs pass widocznosc 1 rather than the shared value 3.
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub1", "sub1", "sub1", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub2", "sub2", "sub2", 1, "Remont", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // The left join keeps an analytics row without sub entries, which gives one row
                // with null v and k.
                this.s4 = @"SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods ";
                WARS("ComboBox", maxLength, numLength, dotLength, s4, dropDownStyle, "C", "sub3", "sub3", "sub3", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            else if (this.idfirm == "ZGK")
            {
                // Same query as for PEC but for analytics 'A502', and here its list fills sub1
                // instead of sub3.
                this.s4 = @"SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'A502') order by ss.kods ";
                WARS("ComboBox", maxLength, numLength, dotLength, s4, dropDownStyle, "C", "sub1", "sub1", "sub1", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub2", "sub2", "sub2", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sub3", "sub3", "sub3", 1, "Podzlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            }
            this.ComboRokMc(true);
            this.grid = "selekcja";
        }
    }

}
