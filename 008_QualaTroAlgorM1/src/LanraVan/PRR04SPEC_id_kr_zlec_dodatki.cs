/*
 * Fills a zero quantity from the stored add-on row, taking its piece count, else its quantity,
 * else 0, and saves it only when positive.
 */
namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR04SPEC_id_kr_zlec_dodatki
		: AlgorBase
	{
		
		public void A03()
		{
			T = ReadField2(new[] { "id_kr_zlec_dodatki", "ilosc", "ilosc_szt" });
			
			if (T[1] == 0m) {
				if (T[0] != 0) {
					SqlSetCommand(" SELECT coalesce(ilosc_szt,ilosc,0) FROM kraty.kr_zlec_dodatki WHERE id = :id_dod ");
						SqlAddParameterT<long>("id_dod", T[0]);
					SqlOpenQuery();
					IL = ReadSelect();
					// A zero or negative result leaves the quantity field unchanged.
					if (IL[0] > 0) {
						SaveField("ilosc", IL[0]);
					}
				}
			}
		}
	}
}
