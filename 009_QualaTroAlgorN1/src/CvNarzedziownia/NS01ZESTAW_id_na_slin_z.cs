/*
 * Fills a row from the na_slin record chosen in id_na_slin_z, copying its name, unit, group and
 * type, setting ilosc to 1, then focusing ilosc.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.N1.CvNarzedziownia
{
	public class NS01ZESTAW_id_na_slin_z : AlgorBase
	{
		public void A03()
		{
			TGr = (object[])ReadField("id_na_slin_z");

			SqlSetCommand(" SELECT nazwa, id_na_jmiar, id_na_grupy, id_na_typy FROM na_slin WHERE id = :idd ");
			SqlAddParameterT<long>("idd", TGr[0]);
			SqlOpenQuery(0);
			TS = (object[])ReadSelect(0);
			// When no row matches the id, no field is saved and the focus does not move.
			if (IsSelect)
			{
				SaveField("nazwa", TS[0], "id_na_jmiar", TS[1],
							"id_na_grupy", TS[2], "id_na_typy", TS[3],
							"ilosc", 1);
				PanelSetCurrentCell("ilosc");
			}
		}
	}
}
