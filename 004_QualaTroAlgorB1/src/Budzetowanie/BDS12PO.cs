
/*
 * Generates ks_meldunek report rows for the calendar year and month, counting existing rows first
 * to pick which confirmation to ask, then refreshes the DS12 grid.
 */
namespace QualaTro.Algor.B1.Budzetowanie
{
	public class BDS12PO : AlgorBase
	{
		public void A00()
		{
			SqlSetCommand(" select count(1) from ks_meldunek where rok=:_r and mc=:_m ");
			SqlAddParameter("_r", rokKal);
			SqlAddParameter("_m", mcKal);
			SqlOpenQuery();
			RM = (object[])ReadSelect();

			if (RM[0] > 0)
				Opis = "Istnieją już wygenerowane rekordy,\n wykonaie funkcji spowoduje ich skasowanie, kontynuować?";
			else
				Opis = "Czy wygenerować meldunki z wykonań?";
			k = ShowM(Opis, "Komunikat", 4, 1);
			// Only a reply of 6 runs generation; any other answer just reports cancellation.
			if (k == 6)
			{
				SqlSetCommand(" SELECT budzet.rzgw_meldunki_generuj(:_r::smallint, :_m::smallint) ");
				SqlAddParameter("_r", rokKal);
				SqlAddParameter("_m", mcKal);
				SqlOpenDml();
				GridRefresh("DS12");
				ShowM("Przepisanie zakończone");
			}
			else
				ShowM("Funkcja anulowana");
		}
	}
}
