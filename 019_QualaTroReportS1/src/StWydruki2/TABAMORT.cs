/*
 * Builds the filter fields for a report: A99 first assigns shared defaults to inherited fields,
 * then calls WARS once per field. Each WARS call passes the report itself, a control-type string,
 * a choice source, three name strings, a visibility number, a caption and operator/value strings.
 * Seven more text fields are added only for three idfirm codes. The two document fields are always
 * added last.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class TABAMORT : ReportBase
	{

    public void A99()
    {

      
         
      // These defaults must be set before the first WARS call, because most calls pass these
      // variables rather than literals; changing one here changes every call that uses it.
      choiceList="";
      dropDownStyle=0;
      maskEdit="";
      widocznosc=3;
      varName="kon";
      fieldName="s.konto";
      parName="kkk";
      maxLength=100;
   
      // numLength 10 and dotLength 0 are shared by all calls, including the Currency fields.
      numLength=10;
      dotLength=0;
      // Colours are written as three numbers separated by semicolons.
      foreColor="0;0;0";
      backColor1="230;232;222";
      backColor2="237;235;224";
      gradientStyle=0;
      oper="";
      equal="";
      lessThen="";
      greaterThen="";

         // The choice source is an SQL union that yields exactly two rows, each with a value
         // column v and a display column k: B and P. The literal 1 replaces the default
         // dropDownStyle, and "B" is passed in the equal slot, where other calls pass empty
         // strings.
         WARS(this,"ComboBox",maxLength,numLength,dotLength,"select 'B' as v, 'B' as k union select 'P' as v, 'P' as k",1,maskEdit,"atypam","typam","btypam",widocznosc,"Typ amortyzacji",foreColor,backColor1,backColor2,gradientStyle,oper,"B",lessThen,greaterThen);
// The current value of rok is passed in the equal slot instead of the empty default.
WARS(this,"Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"rok","rok","rok",widocznosc,"Rok",foreColor,backColor1,backColor2,gradientStyle,oper,rok,lessThen,greaterThen);
WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anrinw","nrinw","bnrinw",widocznosc,"Numer inwentarzowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anazwa","nazwa","bnazwa",widocznosc,"Nazwa ŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// The || operator joins kods and opis into one label, for example a kods of 1 and an opis of X
// give "1 X". Visibility is the literal 3, which matches the widocznosc default.
WARS(this,"ComboBox",maxLength,numLength,dotLength,"select id as v,kods||' '||opis as k from st_rodzs",dropDownStyle,maskEdit,"aid_st_rodzs","id_st_rodzs","bid_st_rodzs",3,"S-ŚT, W-Wyposaż. N-WNiP",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// DISTINCT ON (kods) keeps the first row per kods in the ORDER BY. That row has the lowest prrmm,
// and a NULL prrmm is chosen only when no non-null exists. The mask "C" replaces the empty
// default.
WARS(this,"ComboBox",maxLength,numLength,dotLength,"select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last",dropDownStyle,"C","akods","kods","bkods",3,"Klasyfikacja KŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"grupa","grupa","grupa",widocznosc,"Grupa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"aanalityka","analityka","banalityka",widocznosc,"Analityka 010/070",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS(this,"ComboBox",maxLength,numLength,dotLength,"select id as v,kods||' '||opis as k from st_wlas order by k",dropDownStyle,maskEdit,"aid_st_wlas","id_st_wlas","bid_st_wlas",3,"Typ własności",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_fabryczny","nr_fabryczny","nr_fabryczny",widocznosc,"Numer fabryczny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// CheckBoxes pass the literal 3 as dropDownStyle and visibility 1.
WARS(this,"CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,"likwidacja","likwidacja","likwidacja",1,"Drukować zlikwidowane",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
WARS(this,"Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"umrok","umrok","umrok",1,"Amortyzacja roczna",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
// The third name is empty here, and this call alone pairs the operator "=" with the value "0".
WARS(this,"CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,"pozabil","pozabil","",1,"Ewidencja pozabilansowa ?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
// coalesce turns a missing b_datli into 2099-12-31, so a row with no liquidation date still passes
// a ">=" test against any earlier rok value.
WARS(this,"MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"b_datli","coalesce(b_datli,'2099-12-31')","b_datli",1,"Data likwidacji ",foreColor,backColor1,backColor2,gradientStyle,">=",rok,lessThen,greaterThen);


            // The C# == on strings is an exact, case-sensitive comparison, so "dem" does not match
            // and these fields are not added.
            if (idfirm=="DEM" || idfirm=="ODG" || idfirm=="WPK")
            {

           // In each of these seven fields the third name is empty.
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nrinw_2","nrinw_2","",widocznosc,"Numer inwentarzowy 2",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_dzialki","nr_dzialki","",widocznosc,"Numer działki",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wojewodztwo","wojewodztwo","",widocznosc,"Województwo",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"powiat","powiat","",widocznosc,"Powiat",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"gmina","gmina","",widocznosc,"Gmina",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"obreb","obreb","",widocznosc,"Obręb",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"miejscowosc","miejscowosc","",widocznosc,"Miejscowość",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            }

           // Only the first of the three names is given. The second and third are empty, unlike
           // the earlier fields.
           WARS(this,"TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"dokument","","",widocznosc,"Zawiera dokument",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
           // This date field uses visibility 1 and leaves both the second and third names empty.
           WARS(this,"MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"datak","","",1,"Zawiera dokument z datą ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);


        
    }












    


			
		}
		
  }
