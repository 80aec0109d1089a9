/*
 * Asks for confirmation, then creates a return transfer for the current, unlocked row through the
 * database function. It reports that function's message, or refreshes grid ZR05 on success.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
	/// <summary>
	/// Tworzenie zwrotu płatności
	/// </summary>
    public class BKR05RAPP : AlgorBase
	{
		public void A00()
		{
			user = IsRowLocked();
			if (!IsEmpty(user))
			{
				ShowM("Rekord zablokowany przez innego użytkownika!", "Komunikat", 0, 2);
			}
			else
			{
				R = ReadField("id");
				if (!IsEmpty(R[0]))
				{
					k = ShowM("Czy utworzyć przelew zwrotny ?", "Komunikat", 4, 1);
					if (k == 6)
					{
						SqlSetCommand(" SELECT iksys.przelew_add(:_id::int8, 'B'::varchar) ");
						SqlAddParameter("_id", R[0]);
						SqlOpenQuery();
						T = ReadSelect();
						// A non-empty first column from the function is shown as a message instead
						// of the success notice, and the grid is not refreshed.
						if (T[0] != "")
						{
							ShowM(T[0], "Komunikat", 0, 2);
						}
						else
						{
							ShowM("Przelew został utworzony.");
							GridRefreshMyForm("ZR05");
						}
					}
				}
			}
		}
	}
}
