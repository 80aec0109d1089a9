/*
 * Sets icolor 12 on the master order row and its linked spec row, calls kro_zlec_dodatki_a10 for
 * the detail id, then refreshes the grids.
 */
using Microsoft.CSharp;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR01D : AlgorBase
	{
		public void A10()
		{
			TM = ReadFieldMaster("id", "icolor");
			T1 = ReadField("id_kro_zlec_spec", "id");
			// The coalesce guard skips rows already at 12, so rows with a null color are still
			// updated.
			SqlSetCommand($@" UPDATE kraty.kro_zlec SET icolor=12 WHERE id=:_id AND coalesce(icolor,0)<>12; UPDATE kraty.kro_zlec_spec SET icolor=12 WHERE id=:_id1 AND coalesce(icolor,0)<>12; ");
			SqlAddParameter("_id", TM[0]);
			SqlAddParameterT<long>("_id1", T1[0]);
			SqlOpenDml();

			// po aktualizacji dopiero wywołanie procedury
			SqlSetCommand($@" SELECT kraty.kro_zlec_dodatki_a10(:_id::bigint) ");
			SqlAddParameter("_id", T1[1]);
			SqlOpenDml();
			GridRefresh("PRR01", TM[0]);
			GridRefresh("PRR01D", T1[1]);

			// The spec grid is refreshed only when the row has a spec id.
			if (!IsEmpty(T1[0])) GridRefresh("PRR01SPEC", T1[0]);
		}
	}
}
