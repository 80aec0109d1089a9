/*
 * Confirms merging deliveries, runs the database merge function, shows any returned message and
 * refreshes the main grid and both merge grids.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
	public class MP04SCALB : AlgorBase
	{
		#region Methods
		public void A00()
		{
			y = ShowM("Czy chcesz scalić dostawy ?", "Magazyn", 4, 1);
			// Nothing runs unless the prompt returns 6.
			if (y==6)
			{
				SqlSetCommand("select mg.pz_scal(0::bigint, 1::integer)",0);
				SqlOpenQuery(0, null);
				KOM = (object[])ReadSelect(0);						
				if (KOM[0] != "")
				{
					ShowM(KOM[0],"Komunikat",0,2);
				}
				GridRefresh("MP04");
				GridRefresh("MP04SCAL1");
				GridRefresh("MP04SCAL2");
			}
		}
		#endregion
	}
}
