/*
 * Builds this report's parameter form by setting shared styling and sizing fields, then
 * registering one input control per WARS call in the order of the calls. The fields set at the top
 * are passed to every WARS call, so changing one affects all controls. When idfirm is "PEC", three
 * sub-analytics filters are added, the third a combo filled by a query bound to :rok and :ksiegi.
 * Otherwise a budget-version combo, three text filters and a print checkbox are added. Both paths
 * then add the report-type and object combos and the account box, and finally call ComboRokMc and
 * ComboRokMc2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT6: ReportBase
    {
        public void A99()
        {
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
          
	  

            // Offers two report kinds, P and W, sorted by their value. The "pw" combo added after
            // the branch uses it, so both paths show it.
            s3 = @"
                            select 'P' as v , 'Plan' as k
                      union select 'W' as v , 'Wykonanie finansowe' as k
                      order by v
                    ";

	   // The comparison is exact and case-sensitive, so only the string "PEC" selects this branch.
	   if(idfirm=="PEC")
	   {

  WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub1", "x.sub1", "x.sub1", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
 WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub2", "x.sub2", "x.sub2", 1, "Remont", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                                                                                                                                                              
// Because of the left join, an NRZA analytics row with no sub-analytics still yields one row with
// a null code. The coalesce keeps the label when the description is null.
s4 = @"SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'NRZA') order by ss.kods ";


 // Unlike the other controls, this one passes the literal mask "C" instead of maskEdit.
 WARS(this, "ComboBox", maxLength, numLength, dotLength,     s4, dropDownStyle, "C", "x.sub3", "x.sub3", "x.sub3",     1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
   }
    else
   {


 // The listed versions are 1, 2, 3 and 5.
 sel_w = @"
                  select 1 as v, '1 wersja dla konta 501 ' as k
            	union select 2 as v, '2 wersja dla konta 502 ' as k
            	union select 3 as v, '3 wersja dla konta 503 ' as k
            	union select 5 as v, '5 wersja dla konta 505 ' as k
            	order by v
                    ";

            WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_w, dropDownStyle, maskEdit, "wersja", "", "", widocznosc, "Wersja budżetu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub1", "x.sub1", "x.sub1", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub2", "x.sub2", "x.sub2", 1, "Zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "x.sub3", "x.sub3", "x.sub3", 1, "Podzlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_sprz", "", "", 1, "Drukować kolumne  Sprzedaż  ?", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		}		

            WARS(this, "ComboBox", maxLength, numLength, dotLength, s3, dropDownStyle, maskEdit, "pw", "", "", widocznosc, "Rodzaj raportu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);



// lpad pads pozycja to five digits so positions sort numerically within each version. For example,
// 2 becomes '00002' and sorts before '00010', whereas a plain text sort would put '10' first. The
// coalesce keeps the label when nazwa is null.
sel_o = @"select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";

            WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, maskEdit, "so.id", "so.id", "so.id", 	    widocznosc, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto_pk", "konto_pk", "konto_pk",     1,       "Konto PK", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // These run after all WARS registrations, once the form's controls are in place.
            ComboRokMc(true);
            ComboRokMc2(true);


	}

    }
}
