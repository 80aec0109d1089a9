/*
 * Changes a chosen field on the selected grid rows by calling a database function, unless the
 * master record's status is above 1, and then refreshes the grid.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class PRR02SPECZPZ : AlgorBase
	{
		public void A00()
		{
			TM = ReadFieldMasterMaster("status");
			panel = MasterPanelName();
			// The type code sent as _typpoz is "Z" only for the panel "PRR02SPEC"; any other panel
			// sends "O".
			if (panel == "PRR02SPEC")
			{
				_zlec = "Z";
			}
			else
			{
				_zlec = "O";
			}

			if (TM[0] > 1)
			{
				ShowM("Zmiana parametrów niemożliwa - są już wygenerowane listy produkcyjne", "Kraty");
				return;
			}

			T = ReadFieldMaster("id");
			pole = GetValue("_pole");
			if (IsEmpty(pole))
			{
				ShowM("Nie wybrano pola do zmiany.", "Kraty");
				return;
			}

			// The selection string is passed unchanged to the function as _idy text.
			st = GridSelRow(panel);
			if (!IsEmpty(st))
			{
				SqlSetCommand("SELECT kraty.zamiana_parametrow_oz(:_id::bigint, :_idy::text, " + ":_pole::text, :_typpoz::text)");
				SqlAddParameterT<long>("_id", T[0]);
				SqlAddParameterT<string>("_idy", st);
				SqlAddParameter("_pole", pole);
				SqlAddParameter("_typpoz", _zlec);

				SqlOpenDml();
				// Refreshing after SqlOpenDml shows the changed values.
				GridRefresh(panel, st);
			}
			else
			{
				ShowM("Nie zaznaczono rekordów.", "Kraty");
				return;
			}
		}
	}
}
