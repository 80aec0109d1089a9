/*
 * Asks for confirmation, then passes the current record's id to a database function, shows the
 * first value it returns and reloads both grids.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR06VELSAVIK2 : AlgorBase
	{
		public void A00()
		{
			TGr = (object[])ReadField("id");

			k = ShowM("Czy chcesz wygenerować dokumenty WZT z dodatków ?", "Kraty", 4, 1);

			// Nothing touches the database unless ShowM returns 6.
			if (k == 6)
			{
				SqlSetCommand(@" SELECT kraty.create_velsavik_wzt(:_id) ", 0);
				SqlAddParameter("_id", TGr[0]);
				SqlOpenQuery(0, null);
				KOM = (object[])ReadSelect(0);
				ShowM(KOM[0], "Kraty", 0, 2);
				GridRefresh("PRR06KDOW");
				GridRefresh("PRR06KDOWPOZ");
			}
		}
	}
}
