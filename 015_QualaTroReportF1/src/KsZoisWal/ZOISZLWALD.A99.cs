/*
 * A99 sets shared fields to default lengths, colours and empty comparison settings, then calls
 * WARS once for each of seven inputs. Each call gives a control kind such as ComboBox, TextBox,
 * Currency or CheckBox, a query or choice list, column names, a visibility value, a caption and
 * comparison settings. WARS reads these fields at every call, so they must be assigned before the
 * first call. ComboRokMc and ComboRokMc2 are then called with true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZoisWal
{
    public partial class ZOISZLWALD : ReportBase
    {
    

         public void A99()
         {

	        choiceList="";
	        dropDownStyle=0;
	        maskEdit="";
	        widocznosc=3;

		    varName="kon";
		    fieldName="s.konto";
		    parName="kkk";
		    maxLength=1000;
		    numLength=10;
		    dotLength=0;

		    // Each colour is three semicolon-separated numbers, shared by all seven WARS calls.
		    foreColor="0;0;0";	
		    backColor1="230;232;222";	
		    backColor2="237;235;224";
		    gradientStyle=0;
		    
		    
		    oper="";
		    equal="";
		    lessThen="";
		    greaterThen="";
		    // The choices come from a query on ks_waluta that returns each symbol except PLN once,
		    // as both value and key, sorted by key.
		    WARS("ComboBox",maxLength,numLength ,dotLength,"select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k",dropDownStyle,maskEdit,"symbw" ,"symbw"  , "symbw",1						,"Symbol waluty"           ,                foreColor		   ,	backColor1	,	backColor2	,	gradientStyle	,	oper	,	equal	,	lessThen	,	greaterThen);
            // Only this call passes widocznosc (3); every other call passes a literal 1.
            WARS("TextBox",   maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "s.konto", "konto", widocznosc, "Konto księgowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        
                 WARS("Currency",maxLength,numLength ,dotLength,choiceList,dropDownStyle,maskEdit,"p31"  ,""        ,""       ,1						,"Kumulacja  I stopień"	,						foreColor		   ,	backColor1	,	backColor2	,	gradientStyle	,""		,	equal	,	lessThen	,	greaterThen);
                 WARS("Currency",maxLength,numLength ,dotLength,choiceList,dropDownStyle,maskEdit,"p32"  ,""        ,""       ,1						,"Kumulacja II stopień"	,						foreColor		   ,	backColor1	,	backColor2	,	gradientStyle	,""		,	equal	,	lessThen	,	greaterThen);
                 WARS("CheckBox",maxLength,numLength ,dotLength,choiceList,dropDownStyle,maskEdit,"pozabil",""        ,""       ,1						,"Konta pozabilansowe"	,						foreColor		   ,	backColor1	,	backColor2	,	gradientStyle	,oper	,	equal	,	lessThen	,	greaterThen);
                 // These three check boxes pass "=" and "1" as operator and equal value, while
                 // pozabil passes the empty oper and equal fields.
                 WARS("CheckBox",maxLength,numLength ,dotLength,choiceList,dropDownStyle,maskEdit,"druk_bo",""        ,""       ,1						,"Drukować obroty BO"	   ,						foreColor		   ,	backColor1	,	backColor2	,	gradientStyle	,"="	,	"1"	,	lessThen	,	greaterThen);
                 WARS("CheckBox",maxLength,numLength ,dotLength,choiceList,dropDownStyle,maskEdit,"druk_mc",""        ,""       ,1						,"Drukować obroty m-c"	,						foreColor		   ,	backColor1	,	backColor2	,	gradientStyle	,"="	,	"1"	,	lessThen	,	greaterThen);
                 WARS("CheckBox",maxLength,numLength ,dotLength,choiceList,dropDownStyle,maskEdit,"druk_naz",""        ,""       ,1						,"Drukować nazwę konta"	,						foreColor		   ,	backColor1	,	backColor2	,	gradientStyle	,"="	,	"1"	,	lessThen	,	greaterThen);

          
               // Both calls come after all WARS calls.
               ComboRokMc(true);
            ComboRokMc2(true);
        }

    }
}
