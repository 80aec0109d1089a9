using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class KS01STANA : AlgorBase
	{
		// Sprawdza, czy buttony są ukrywane dla zwykłego użytkownika bez uprawnień
		public void A00()
		{
			// coalesce turns a missing is_service value into false, so such users count as
			// non-service accounts.
			SqlSetCommand( " SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba " );
			SqlOpenQuery();
			OS = ReadSelect();
			// Only non-service accounts lose the BKP05S2X button.
			if(!OS[0]) {
				HideButton("BKP05S2X",true);
			}
		}
	}
}
