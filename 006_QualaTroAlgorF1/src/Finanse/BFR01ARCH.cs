/*
 * Asks the user to confirm cancelling changes to the current record, passes its id to the database
 * function iksys.roz_powroty_wpk, then either refreshes the master grid or shows the returned
 * text.
 */
namespace QualaTro.Algor.F1.Finanse;

public class BFR01ARCH : AlgorBase
{
	public void A00()
	{
		user = IsRowLocked();
		if (!IsEmpty(user))
		{
			ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0);
			return;
		}
		il = RecCount();
		long val = default(long);
		if (!(il > 0))
		{
			return;
		}
		T = (object[])ReadField("id");
		k = ShowM("Czy chcesz wykonać anulowanie zmian wprowadzonych ?", "Komunikat", 4, 1);
		mpn = MasterPanelName();
		if (!(k == 6))
		{
			return;
		}
		SqlSetCommand(" SELECT iksys.roz_powroty_wpk(:_id::int8) ");
		SqlAddParameterT<long>("_id", T[0]);
		SqlOpenQuery(0);
		A = (object[])ReadSelect();
		if (Contains(A[0], "id="))
		{
			GridRefreshMyForm(mpn);
			// Skips the first three characters, so "id=42" seeks record 42; a failed parse leaves
			// val at 0.
			long.TryParse(Substring(A[0], 3).ToString(), out val);
			GridRecordSeek(mpn, val);
		}
		else
		{
			ShowM(A[0], "Komunikat", 0, 1);
		}
	}
}
