/*
 * Reads the selected ZR01 id and, when present, passes it as a bigint to the mgdow_walutowy
 * database function, then refreshes the ZR01PZPOZ grid.
 */
using System;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.ZaFunkcje
{
	public class BZR01PZPRZEL : AlgorBase
	{
		public void A00()
		{
		this.T = ReadFieldPanel(("ZR01,id").Split(','));
			if (!IsEmpty(T[0])) {
			SqlSetCommand(" SELECT mgdow_walutowy("+":_idd::bigint"+") ");
			SqlAddParameterT<long>("_idd",T[0]);
			SqlOpenDml();

			GridRefresh( "ZR01PZPOZ");
            }
		}
	}


}
