/*
 * On confirmation, runs kraty.create_velsavik_ru with the current record's id, displays its first
 * returned value, then refreshes the document grids.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR06VELSAVIK3 : AlgorBase
	{
		public void A00()
		{
			TGr = (object[])ReadField("id");

			k = ShowM("Czy chcesz wygenerować dokumenty RUD z dodatków ?", "Kraty", 4, 1);

			if (k == 6)
			{
				SqlSetCommand(@" SELECT kraty.create_velsavik_ru(:_id) ", 0);
				SqlAddParameter("_id", TGr[0]);
				SqlOpenQuery(0, null);
				KOM = (object[])ReadSelect(0);
				ShowM(KOM[0], "Kraty", 0, 2);
				// The grids reload only after the query has returned.
				GridRefresh("PRR06KDOW");
				GridRefresh("PRR06KDOWPOZ");
			}
		}
	}
}
