/*
 * Cancels the accounting posting of the selected business trip after the user confirms, calls a
 * database function to do it, then refreshes the related views.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq.Expressions;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Kadry
{
	public class BHR20KSD : AlgorBase
	{
		public void A00()
		{
			T = ReadField(new string[]{"id", "numer", "id_ks_velsavik"});
			if (!IsEmpty(T[0]))
			{
				// An empty third field means the trip was never posted, so the code only shows a
				// notice.
				if (IsEmpty(T[2]))
				{
					ShowM("Delegacja jest niezaksięgowana", "Komunikat", 0, 2);
				}
				else
				{
					y = ShowM("Czy skasować księgowanie delegacje " + ToString(T[1]) + "?", "Delegacje", 4, 1);
					if (y == 6)
					{
						SqlSetCommand("SELECT kadry.delegacje_ksieguj(:_id::bigint,-1::int, null::date)", 0);
						SqlAddParameterT<long>("_id", T[0]);
						SqlOpenQuery(0);
						KOM = ReadSelect(0);
						// Any non-empty first result value is shown to the user.
						if (KOM[0] != "")
						{
							ShowM(KOM[0], "Komunikat", 0, 2);
						}
						GridRefresh("HR20C", T[0]);
						RefreshCounters("HR20C");
						GridRefreshMyForm("HR20CDEK");
					}
				}
			}
		}
	}
}
