/*
 * Checks a project permission via a database function, then optionally recalculates the current
 * record's discount and refreshes the grid.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data.Odbc;
using System.Security;
using System.Security.Cryptography;

namespace QualaTro.Algor.M1.Produkcja
{
	public class BPRO01P1 : AlgorBase
	{
		public void A00(){
			TP = (object[])ReadFieldPanel(new string[]{"PRO00","id"});

			SqlSetCommand(" " +
				" select produkcja.uprawnienia('Z'::text,:_id::text)",0);

			SqlAddParameterT<string>("_id",TP[0]);

			SqlOpenQuery(0);

			S = (object[])ReadSelect(0);

			// A false first column ends the action with result false before the record is read.
			if(!S[0]) {
				ShowM("Projekt zamknięty", "Komunikat", 0, 2);
				result = false;
				return;

			}

			T = (object[])ReadField(new string[]{"id_table","zrodlo"});
			// Records with an empty id skip the prompt.
			if(!IsEmpty(T[0])){

			   k = ShowM("Czy przeliczyć rabat  dla danego rekordu ? ", "Komunikat", 4, 1);

				// Only answer code 6 runs the update.
				if(k == 6) {
				SqlSetCommand("select produkcja.kosztorys_rabat_update(:id::bigint, :zrodlo::text)",0);
				SqlAddParameterT<long>("id", T[0]);
				SqlAddParameterT<string>("zrodlo", T[1]);

				SqlOpenQuery(0);

				KOM = (object[])ReadSelect(0);

				// Reloads the grid to show recalculated values.
				GridRefresh("PRO01P");
				}
			 }
		}
	}
}
