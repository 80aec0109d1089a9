/*
 * Creates an invoice from the selected production record by calling produkcja.create_faktura, then
 * refreshes both invoice grids; A09 checks the chosen invoice kind against the register's allowed
 * types.
 */
#region


#endregion


namespace QualaTro.Algor.M1.MelvaRia
{
	public class PRO00SFAK : AlgorBase
	{
		/// <summary>
		///     Generowanie faktury
		/// </summary>
		public void A01()
		{
			AnyUserPanel("PRO00SFAK");
			st = "";
			mpn = MasterPanelName();
			// When the master panel is PRO00S, the register chosen in the SR01 toolbar is passed
			// to create_faktura; otherwise the register argument is null.
			if (mpn == "PRO00S")
			{
				object idzrodlowy = GetToolStripValue("SR01", "SR01_id_mg_rejestry");
				T = ReadFieldPanel("PRO00S", "id");
				// If no id is read, st stays an empty string.
				if (!IsEmpty(T[0]))
					st = T[0];
				SqlSetCommand(
					" SELECT produkcja.create_faktura(:st::text,0::int,:rej::text) ");
				SqlAddParameterT<string>("st", st);
				SqlAddParameterT<string>("rej", idzrodlowy);
				SqlOpenDml();
			}
			else
			{
				T = ReadFieldPanel("PRO00", "id");
				if (!IsEmpty(T[0]))
					st = T[0];
				SqlSetCommand(
					" SELECT produkcja.create_faktura(:st::text,0::int,null::text) ");
				SqlAddParameterT<string>("st", st);
				SqlOpenDml();
			}
			GridRefresh("PRO00SFAK");
			GridRefresh("PRO00SFAK1");
		}

		public void A09()
		{
			T = ReadField("id_mg_rejestry", "rodzaj");
			if (!IsEmpty(T[0]))
			{
				// The ~ operator is a PostgreSQL regex match of the register's typ_fkp against the
				// chosen kind.
				SqlSetCommand(" SELECT typ_fkp~:typ FROM mg_rejestry WHERE id=:_id ");
				SqlAddParameterT<long>("_id", T[0]);
				SqlAddParameterT<string>("typ", T[1]);
				SqlOpenQuery();
				TTYP = ReadSelect();
				// On no match, the user is told, focus moves to rodzaj and result is set to false.
				if (TTYP[0] == false)
				{
					ShowM(
						"Wybierz prawidłowy rodzaj faktury dla danego rejestru"
						);
					PanelSetCurrentCell("rodzaj");
					result = false;
				}
			}
		}
	}
}
