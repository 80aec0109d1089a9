/*
 * Builds the parameter form for an hours report on a partial class derived from ReportBase. A99
 * first fills shared fields with common defaults (length 10, black text, two background colours,
 * visibility 3), then passes them to every WARS call, which registers one control each. Those
 * fields must be set before the calls. Two combo lists are filled from dictionary queries, and two
 * year/month combos are added at the end.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrCzaspracy
{
	public partial class STATPRZEPGODZ : ReportBase
	{
		public void A99()
		{
			p1=0;
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			// These defaults, including visibility 3, go to each later WARS call that does not
			// pass its own literal.
			widocznosc=3;varName="kon";fieldName="kontr.nip";parName="nip";maxLength=10;numLength=10;dotLength=0;foreColor="0;0;0";backColor1="230;232;222";backColor2="237;235;224";
			gradientStyle=0;oper="";equal="";lessThen="";greaterThen="";
			dd=DataNowS("yyyyMMdd");
			// DISTINCT ON keeps one row per dictionary code from the 'DZIAŁ' dictionary: v is the
			// code, and k is the code joined to its description.
			dz=@" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k 
                    from ka_slownik sl 
                    JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            	";
            grupstan = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k 
                          from ka_slownik sl
            			  JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
            	";
            // The only accumulation choice is department; its row has the same v/k shape as the
            // dictionary queries.
            selkum =
			@"
            			select 'D' as v, 'D-Dział' as k
            		  ";
			// Sets "D-Dział" as this combo's default, in the argument slot other controls fill
			// from the empty equal field.
			WARS("ComboBox",maxLength,numLength,dotLength,selkum,dropDownStyle,maskEdit,"kumulacja","","",widocznosc,"Rodzaj kumulacji",foreColor,backColor1,backColor2,gradientStyle,oper,"D-Dział",lessThen,greaterThen);
			// Checkbox with visibility 1 instead of the shared 3, and a default of "=" "1".
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", 1, "Szczególowo ?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, maskEdit, "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// This is the only control given mask "C"; the others get an empty maskEdit.
			WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "oddz", "oddz", "oddz", widocznosc, "Dzial", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			
			// For these two idfirm values, printing in landscape defaults to 1; otherwise it
			// defaults to 0.
			if (idfirm == "ODG" || idfirm == "WPK")
			{
				WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_poziom", "", "", 1, "Drukować w poziomie ?", foreColor, backColor1, backColor2, gradientStyle,"=","1" ,lessThen, greaterThen);
			}
			else
			{
				WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_poziom", "", "", 1, "Drukować w poziomie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
			}
            ComboRokMc(true);
            ComboRokMc2(true);
		}
	}
}
