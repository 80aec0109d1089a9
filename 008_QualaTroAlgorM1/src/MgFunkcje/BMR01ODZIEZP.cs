/*
 * Sends the selected grid rows and the master record id to mg.przepisz_odziez, shows its returned
 * message and refreshes MR01ODZIEZ; with no selection it warns and sets result false.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    // Funkcje/BMR01ODZIEZP
    public class BMR01ODZIEZP : AlgorBase
    {
        public void A00() // hit 000
        {
			st = GridSelRow();
			T = ReadFieldMaster("id");
			if (!IsEmpty(st))
			{
				SqlSetCommand(" SELECT mg.przepisz_odziez(:_idy::text,:_id_velsavik::bigint)");
				// The selected rows are passed as a single value, cast to text in the SQL.
				SqlAddParameter("_idy", st);
				SqlAddParameter("_id_velsavik", T[0]);
				SqlOpenQuery();
				MG = ReadSelect();
				if (IsSelect)
				{
					ShowM(MG[0], "Komunikat", 0, 2);
					GridRefresh("MR01ODZIEZ");
					return;
				}
			}
			else
			{
				ShowM("Nie zaznaczono żadnego rekordu !!!", "Komunikat", 0, 2);
				result = false;
				return;
			}
        }
    }
}
