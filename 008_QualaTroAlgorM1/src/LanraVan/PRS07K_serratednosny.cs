/*
 * For a new record whose rodzaj is KW or SW, asks the database function kraty.podpowiedz_laczacy
 * for a value from the record's fields and saves it as id_mg_slin_laczacy.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRS07K_serratednosny : AlgorBase
	{
		public void A03()
		{
			r = IsNewRecord();
			if (r)
			{
				T = ReadField("id_mg_slin_nosny", "oczkoy", "serratednosny", "dlugl", "rodzaj");
				T[4] = Coalesce(T[4], "");
				if (IsEmpty(T[0]))
					return;
				// Any other rodzaj, including an empty one, leaves the record unchanged.
				if ((T[4] == "KW") || (T[4] == "SW"))
				{
					SqlSetCommand(
						" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)");
					SqlAddParameter("id_nosny", T[0]);
					SqlAddParameterT<decimal>("oczkoy", T[1]);
					SqlAddParameterT<bool>("serrn", T[2]);
					SqlAddParameterT<decimal>("dlugl", T[3]);

					SqlOpenQuery();
					TLaczacy = ReadSelect();
					// Only the first column of the query result is stored.
					SaveField("id_mg_slin_laczacy", TLaczacy[0]);
				}
			}
		}
	}
}
