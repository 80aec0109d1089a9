/*
 * Checks the selected PRO00 record in the database, stops with result false if the check fails,
 * otherwise sends the chosen PRO01ZAM10 id to a database function and refreshes both grids.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja {
	public class BPRO01ZAM10B : QualaTro.Algor.AlgorBase { 
		public void A00( ) { 
			TP = ReadFieldPanel(new string[] {"PRO00","id"});
			SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text)");
			SqlAddParameterT<string>("_id",TP[0]);
			SqlOpenQuery();
			S = ReadSelect();
			// Only the first returned column matters; a false value ends the method before any
			// order work.
			if (!S[0]) { 
				ShowM("Projekt zamknięty","Komunikat",0,2); result = false; return; 
			}
			T = ReadFieldPanel(new string[] {"PRO01ZAM10","id"});
			#region #4	
			if(!IsEmpty(T[0])) { 
				st = ToString(T[0]);
				SqlSetCommand(" SELECT produkcja.create_zamowienie_istniejace(:st::text,1)");
				SqlAddParameterT<string>("st",st);
				SqlOpenQuery();
				KOM = ReadSelect();
				// An empty string means there is no message to show.
				if (KOM[0]!="") { 
					ShowM(KOM[0],"Komunikat",0,2);
				}
				GridRefreshMyForm("PRO01ZAM10",T[0]);
				GridRefresh("PRO01");
			}   
			#endregion
		}
	}
}
