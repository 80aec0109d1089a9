/*
 * Finds the t_aktualizacji id with warix 'D' for the current firma and passes it to
 * GridRefreshMyForm for form AE63.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.AvAdministracja
{
	public class AE63S : AlgorBase
	{
		public void A10()
		{
			this.T = ((object[]) (this.ReadField("firma")));
			this.SqlSetCommand(" SELECT id FROM t_aktualizacji WHERE warix = 'D' AND firma = :_firma ");
			// Only the first value read from the firma field is bound to :_firma.
			this.SqlAddParameterT<string>("_firma", this.T[0]);
			this.SqlOpenQuery(0);
			this.Gr = ((object[]) (this.ReadSelect(0)));
			this.GridRefreshMyForm("AE63", this.Gr[0]);
		}
	}
}
