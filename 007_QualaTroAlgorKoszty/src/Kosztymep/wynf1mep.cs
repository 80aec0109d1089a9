/*
 * Sets up report parameters and loads company data. A99 fills the shared fields that both WARS
 * calls take as arguments, then calls ComboRokMc(true); A90 prepares, opens and reads query slot 0
 * into TFirma.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztymep
{
	public partial class WYNF1MEP : ReportBase
	{
		public void A99()
		{
			choiceList		=  "";
			dropDownStyle	=  0;
			maskEdit	=  "";
			widocznosc =  3;
			varName 	=  "kon";
			fieldName =  "s.konto";
			parName =  "kkk";
			maxLength = 10;
			numLength = 10;
			dotLength = 0;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle	=  0;			
			oper		=  "";
			equal		=  "";
			lessThen	=  "";
			greaterThen	=  "";
			WARS("ComboBox", maxLength, numLength, dotLength, "SELECT 'T' AS v,'T' as k", dropDownStyle,maskEdit,"azeromc","zeromc","bzeromc", 1, "Druk kalkulacje wystepujące w bm", foreColor, backColor1,backColor2,gradientStyle,  oper,  equal,  lessThen,  greaterThen);
			// Takes the same field values as the call above, except that "N" goes where that call
			// passes equal.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as k, 'N' as v union select 'M' as k, 'M' as v ", dropDownStyle,maskEdit,"arodz","","", 1,"Rodzaj kalkulacji M - miesięcnie, N - narastająco ", foreColor, backColor1,backColor2,gradientStyle,  oper,  "N",  lessThen,  greaterThen);

			ComboRokMc(true);
		}

		public void A90()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ",0);

			SqlOpenQuery(0,null);
			// Index 0 matches the slot used by SqlSetCommand and SqlOpenQuery; a non-null result
			// that is not object[] makes the cast throw.
			TFirma = (object[])ReadSelect(0);
		}
    }
}
