/*
 * Builds the inputs for a currency account report. A99 first loads shared defaults into inherited
 * fields, then calls WARS once per input in a fixed order, passing those defaults and overriding
 * some of them with literals per call. It ends with ComboRokMc(true).
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
public partial class ZOISWAL : QualaTro.Algor.ReportBase
{
public void A99()
{
	// Every WARS call below reads these defaults as arguments, so changing one affects each call
	// that passes the field rather than a literal.
	choiceList = "";
	dropDownStyle = 0;
	maskEdit = "";
	widocznosc = 3;
	varName = "kon";
	fieldName = "s.konto";
	parName = "kkk";
	maxLength = 1000;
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
	// The currency choices are the distinct symbw values in ks_waluta, with PLN left out.
	WARS("ComboBox",maxLength,numLength,dotLength,@"select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k",dropDownStyle,maskEdit,"symbw","symbw","symbw",1,"Symbol waluty",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
	WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"konto","konto","konto",widocznosc,"Konto księgowe",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
	// p31 and p32 pass empty strings in the two name slots after "p31" and an empty operator
	// instead of oper.
	WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"p31","","",1,"Kumulacja  I stopień",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
	WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"p32","","",1,"Kumulacja II stopień",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
	WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"pk_poza_bil","pk_poza_bil","pk_poza_bil",1,"Konta pozabilansowe",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
	WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wersja1","","",1,"Wersja-obroty narastające+BO",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
	WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wersja2","","",1,"Wersja-obroty narastające+BO (raport wąski)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
	// Set before the firm check, so for firms other than WPK wersjad stays true with no checkbox
	// to change it.
	wersjad=true;
	if (idfirm=="WPK")
		{
		// Only this call passes "=" and 1 where the others pass oper and equal.
		WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wersjad","","",1,"Drukować dane +Bufor",foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);
		}
	ComboRokMc(true);
}}}
