/*
 * After the user confirms, passes the current record's id and a host value from the users table to
 * two database functions, shows any message the second returns, and refreshes the AE50 grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
	public class BAE50W:QualaTro.Algor.AlgorBase
	{
		public void A00()
		{	T = ReadField(new string[] {"id", "funkcja", "nazwa"}); 
		k = ShowM("Czy dokonać aktualizacji na serwerze aktualizacje ?" ,"Administracja", 1);
		 if (k==1) {
			// The first column of this row becomes the _host parameter for both later calls.
			SqlSetCommand(" SELECT upraw_kat FROM iksys.users WHERE user_name='postgres1'" , 0);
			SqlOpenQuery(0);
			KON = ReadSelect(0);
			 if (!IsEmpty(T[0])) {
				SqlSetCommand(" SELECT iksys.aktualizacje_funkcja(:_host::text,:id::bigint)" , 0);
				SqlAddParameterT<string>("_host", KON[0]);
				SqlAddParameterT<long>("id", T[0]);
				SqlOpenQuery(0);
				KOM = ReadSelect(0);
				// This call overwrites KOM from the first call, so only its result is shown.
				SqlSetCommand(" SELECT iksys.aktualizacje(:_host::text,:id::bigint)" , 0);
				SqlAddParameterT<string>("_host", KON[0]);
				SqlAddParameterT<long>("id", T[0]);
				SqlOpenQuery(0);
				KOM = ReadSelect(0);
				if(KOM[0]!=""){
					ShowM(KOM[0], "Komunikat",0,2);				
				}
				GridRefresh("AE50");
			}
		}
		}
	}
}
