/*
 * Checks a permission for the project in panel PRO00, then asks for a percentage and passes it
 * with the selected rows to produkcja.marza before refreshing PRO01.
 */
using System.Data.Common;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01RAB : AlgorBase
    {
		public  void A00() {
			TP =ReadFieldPanel("PRO00","id");
			SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text)");
			SqlAddParameterT("_id", TP[0]);
			SqlOpenQuery();
			S =ReadSelect();
			// A false permission result stops here and sets result to false.
			if(!S[0]){
				ShowM("Projekt zamknięty","Komunikat");
				result=false;
				return;
			}
			T=ReadField("id");
			if(!IsEmpty(T[0])){
				procent=MyInputBox("Currency","Podaj procent narzutów","","");
				// Cancelling or an empty entry returns without calling the database.
				if(procent=="Cancel" || IsEmpty(procent)){
					return;
				}
				st =GridSelRow();
				// When GridSelRow gives nothing, the current row's id is sent instead.
				if(IsEmpty(st)){
					st=ToString(T[0]);
				}
				SqlSetCommand(" SELECT produkcja.marza(:st::text,:procent::text);");
				SqlAddParameterT("st", st);
				SqlAddParameterT("procent", procent);
				
				SqlOpenDml();
				GridRefresh("PRO01");
				RefreshCounters("PRO01");
			}
		}
    }
}
