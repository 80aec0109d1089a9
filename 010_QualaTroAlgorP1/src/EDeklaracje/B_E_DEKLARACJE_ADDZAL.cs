/*
 * After a Yes/No prompt, reads two ids from the attachments panel, passes them to the database
 * function place.e_pit_zalacznik, then refreshes the attachment spec grid so the new rows show.
 */
using System;
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
	public class B_E_DEKLARACJE_ADDZAL : AlgorBase
	{
		public void A00() {
			k = ShowM ("Czy dodać pozycje załącznika", "Komunikat", MessageBoxButtonsType.YesNo);
			if (k == 6) {
				// T[0] is bound as id_e_deklaracje_conf and T[1] as id_e_deklaracje, matching the
				// field order requested here.
				T = (object[])ReadFieldPanel ("E_DEKLARACJE_ATTACHMENTS", "id_e_deklaracje_conf", "id");
				SqlSetCommand ("select place.e_pit_zalacznik(:id_e_deklaracje_conf::bigint,:id_e_deklaracje::bigint)");
				SqlAddParameterT<Int64> ("id_e_deklaracje_conf", T [0]);
				SqlAddParameterT<Int64> ("id_e_deklaracje", T [1]);
				SqlOpenDml ();
				GridRefresh ("E_DEKLARACJE_ATTACHMENTS_SPEC");
			}
		}
	}
}
