/*
 * Passes the first id value with "Rpoz" to DTVTabl, runs A40 only when that returns rows, then
 * refreshes the SR01PKOS counters.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01POZ: AlgorBase
	{
		public void A03()
		{
			this.Tid = ReadField("id");
			Tpoz = DTVTabl("Rpoz", ToString(Tid[0]));
			if (TablCount(Tpoz) > 0) 
			{ 
				A40();
			}
			// Runs even when A40 was skipped.
			this.RefreshCounters("SR01PKOS");
		}
	}
}
