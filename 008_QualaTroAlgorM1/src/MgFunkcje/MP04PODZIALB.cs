/*
 * Confirms saving a split, runs the database split function, shows any returned message and
 * refreshes both grids.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
	public class MP04PODZIALB : AlgorBase
	{
		#region Methods
		public void A00()
		{
			y = ShowM("Czy chcesz zapisać podział ?", "Magazyn", 4, 1);
			if (y==6)
			{
				SqlSetCommand("select mg.pz_podziel(0::bigint, 1::integer)",0);
				SqlOpenQuery(0, null);
				// The first element of the read result holds the message text shown below.
				KOM = (object[])ReadSelect(0);						
				if (KOM[0] != "")
				{
					ShowM(KOM[0],"Komunikat",0,2);
				}
				GridRefresh("MP04");
				GridRefresh("MP04PODZIAL1");
			}
		}
		#endregion
	}
}
