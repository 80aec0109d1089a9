/*
 * A99 sets shared field values on the report, then calls WARS four times with the same "TextBox"
 * settings, labelled Magazyn, Typ dowodu, Indeks and Nazwa asortymentu, and finishes by calling
 * ComboRokMc and ComboRokMc2 with true.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
{
	public partial class MGOBROTYIND : ReportBase
	{

public void A99()
{ 
// These assignments write class fields, so the values stay set after A99 returns, and all four
// WARS calls below reuse them.
choiceList = "";
dropDownStyle = 0;
maskEdit = "";
widocznosc = 3;
varName  = "sli";
fieldName= "indek";
parName  = "kkk";
maxLength = 100;
numLength = 10;
dotLength  = 0;
foreColor = "0;0;0";
backColor1 = "230;232;222";    
backColor2 = "237;235;224";
gradientStyle = 0;
oper          = "";
equal     = "";     
lessThen = "";   
greaterThen   = "";

WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList,
     dropDownStyle, maskEdit, "magazyn", "magazyn", "magazyn", 1, "Magazyn", 
     foreColor, backColor1, backColor2, gradientStyle ,"", equal, lessThen, greaterThen);

WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList,
     dropDownStyle, maskEdit, "typdo", "typdo", "typdo", 1, "Typ dowodu", 
     foreColor, backColor1, backColor2, gradientStyle ,"", equal, lessThen, greaterThen);

// Unlike the other three calls, this one passes "indek" as its second name while the first and
// third are "ind".
WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList,
     dropDownStyle, maskEdit, "ind", "indek", "ind", 1, "Indeks", 
     foreColor, backColor1, backColor2, gradientStyle ,"", equal, lessThen, greaterThen);
     
WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList,
     dropDownStyle, maskEdit, "nazwa", "nazwa", "nazwa", 1, "Nazwa asortymentu", 
     foreColor, backColor1, backColor2, gradientStyle ,"", equal, lessThen, greaterThen);

ComboRokMc(true);
ComboRokMc2(true);
}
	}
}
