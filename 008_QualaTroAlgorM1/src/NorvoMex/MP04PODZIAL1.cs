/*
 * Calls mg.pz_podziel with the id read from the MP04 panel and a zero integer, then refreshes both
 * the MP04PODZIAL1 and MP04PODZIAL2 grids.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.NorvoMex
{
	public class MP04PODZIAL1 : AlgorBase
	{
		public void A01()
		{
			this.T = this.ReadFieldPanel("MP04", "id");
			this.SqlSetCommand("select mg.pz_podziel(:_id::bigint, 0::integer)", 0);
			this.SqlAddParameterT<long>("_id", this.T[0]);
			this.SqlOpenDml();
			this.GridRefresh("MP04PODZIAL1");
			this.GridRefresh("MP04PODZIAL2");
		}
	}
}
