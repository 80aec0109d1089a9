/*
 * Declares the input fields of this report's parameter form. A99 first sets shared default values
 * in inherited fields. It then makes one WARS call per control, in display order, passing the
 * control type, a label and the shared defaults. A checkbox is added only for one firm code, and
 * the two ComboRokMc calls come last.
 */
using System.Linq;
using QualaTro.Report;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.KsWalutowe3
{
	public partial class ANALWAL : QualaTro.Algor.ReportBase
    {
        //*****************************************************************
        //* 1.  Event inicjuj                                             *
        //*****************************************************************
        public void A99()
        {
            // These fields are shared defaults passed to the WARS calls below, so changing one
            // here changes every call that passes it.
            choiceList      = "";
            dropDownStyle   = 0;
	        maskEdit="";
            widocznosc=3;
            varName="kon";
            fieldName="aa.konto";
            parName="kkk";
	        maxLength=1000;
	        numLength=10;
	        dotLength=0;
	        foreColor="0;0;0";
	        backColor1="230;232;222";
	        backColor2="237;235;224";
	        gradientStyle=0;
	        oper="";
	        equal="";
	        lessThen="";
	        greaterThen="";
	        // The query excludes PLN and returns each currency symbol under both aliases v and k,
	        // ordered by k. It passes visibility 1 rather than widocznosc, which is 3.
	        WARS("ComboBox",maxLength,numLength,dotLength,"select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k",dropDownStyle,maskEdit,"symbw","symbw","symbw",1,"Symbol waluty",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // This is the only call that passes null for the mask instead of maskEdit.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"konto","d.konto","konto",widocznosc,"Konto księgowe",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"pozabil","","",1,"Konta pozabilansowe",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // Only this checkbox and the conditional one below pass "=" and a 1 in place of the
            // empty oper and equal strings.
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_490","","",1,"Drukować obroty konta 490",foreColor,backColor1,backColor2,gradientStyle,"=","1",lessThen,greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_full","","",1,"Drukować tylko konta występujące w bm",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"dru","","",1,"Drukować opis w jednej linii",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // wersjad is set to true for every firm, but its checkbox is added only when idfirm
            // equals "WPK".
            wersjad = true;
            if(idfirm=="WPK")
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wersjad","","",1,"Drukować dane +Bufor",foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
	        ComboRokMc(true);
            ComboRokMc2(true);
	    }
    }
}
