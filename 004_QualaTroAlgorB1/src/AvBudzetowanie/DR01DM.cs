/*
 * Refreshes the DR01DM grid, then sets column visibility from the first element of two view
 * results read as object arrays.
 */
using QualaTro.Algor.B1;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public class DR01DM:AlgorBase
	{
		public void A32()
		{
			GridRefresh("DR01DM");
			TMIHide = (object[])ReadView("mag_m");
			HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
			HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));
            // TMIHide is reused, so the rodz_m result replaces the mag_m one once both magazine
            // columns are set.
            TMIHide = (object[])ReadView("rodz_m");
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
        }
    }
}
