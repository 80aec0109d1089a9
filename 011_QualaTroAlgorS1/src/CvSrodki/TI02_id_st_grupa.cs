/*
 * Reads the group named by id_st_grupa and copies its person and place ids into the id_st_osoba
 * and id_st_miejsce fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.S1.CvSrodki
{
	public class TI02_id_st_grupa: AlgorBase
	{
		public void A03()
		{
			T = ReadField("id_st_grupa");

			SqlSetCommand("select id_st_osoba,id_st_miejsce from st_grupa where id=:id");

			SqlAddParameterT<long>("id", T[0]);

			SqlOpenQuery();

			R = ReadSelect();

			// R's indexes follow the column order of the select.
			SaveField("id_st_osoba", R[0], "id_st_miejsce", R[1]);
		}
	}
}
