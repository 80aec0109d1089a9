/*
 * Runs one fixed sequence of calls between ProgressStart and ProgressStop, first setting values
 * through ZSINIT and then making six ZSP calls, with nothing chosen at run time.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.OleDb;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztysla
{
	#region Class: ROZKOSZTSLA
	//------------------------------------------------------------------------------------------------------------------------------------
	// Class: ROZKOSZTSLA
	//------------------------------------------------------------------------------------------------------------------------------------
	public partial class ROZKOSZTSLA:ReportBase
	{
	#region Verb: A82 --------------------------------------------------------------------------------------------------------------------
		public void A82()
		{
		      ProgressStart();

			  // ZSINIT is called with aaa alone before the three name and value pairs.
			  ZSINIT(aaa);
			  ZSINIT("id_ks_oddzial",o);
			  ZSINIT("sdowo","KO2");
			  ZSINIT("opis","Przeniesienie kosztów");
			  
	          // konto do zdjęcia
			  ZSP("hw","501yyyyyyxxx","",1,"711xxx1",2,"501yyyyyyxxx999");
			  // In every ZSP call, the pattern after 2 is the first pattern with 999 appended.
			  ZSP("hw","505xx","",1,"715xx",2,"505xx999");
			  ZSP("hw","511xxx","",1,"714xxx",2,"511xxx999");
			  ZSP("hw","550","",1,"725",2,"550999");
			  // The last two calls pass "sw" and "..." where the first four pass "hw" and an empty
			  // string.
			  ZSP("sw","5061xx","...",1,"7161xx1",2,"5061xx999");
			  ZSP("sw","5062xx","...",1,"7162xx1",2,"5062xx999");
			  
		      ProgressStop();
		}
	#endregion
	}
	#endregion
}
