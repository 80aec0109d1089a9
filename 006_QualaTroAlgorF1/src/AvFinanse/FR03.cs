/*
 * Refuses editing (A06) and deleting (A11) of a posted record by showing a message and setting
 * result to false, refreshes the FR03 grid, and A99 defines an envelope-format combo box through
 * WARS.
 */
using Ext=QualaTro.Algor;

namespace QualaTro.Algor.F1.AvFinanse
{
	public class FR03:Ext.AlgorBase
	{
		public void A06()
		{
			DN=ReadField("ksi");
			// A true first ksi value marks the record as posted, so the operation is cancelled.
			if(DN[0])
			{
				ShowM("Kompensata zaksięgowana - nie można poprawiać","Finanse",0,2);
				result=false;
			}
		}

		public void A11()
		{
			DN=ReadField("ksi");
			if(DN[0])
			{
				ShowM("Kompensata zaksięgowana - nie można kasować","Finanse",0,2);
				result=false;
			}
		}

		public void A13()
		{
			GridRefresh("FR03");
		}

		public void A99()
		{
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			widocznosc=3;
			varName="kon";
			fieldName="aa.konto";
			parName="kkk";
			maxLength=100;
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
			// The union yields two value/label rows, DLL and DLP, which become the combo box
			// choices.
			sel_koperty="select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
			// The arguments are positional, so their order must match the parameters of WARS.
			WARS(
				"ComboBox",
				maxLength,
				numLength,
				dotLength,
				sel_koperty,
				dropDownStyle,
				maskEdit,
				"koperty",
				"",
				"",
				widocznosc,
				"Format koperty z okienkiem",
				foreColor,
				backColor1,
				backColor2,
				gradientStyle,
				oper,
				equal,
				lessThen,
				greaterThen);
		}
	}
}
