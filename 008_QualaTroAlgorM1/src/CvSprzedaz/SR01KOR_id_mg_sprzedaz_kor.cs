/*
 * If id_mg_sprzedaz_kor is not empty, copies d_dowodu and nr_dowodu of the mg_sprzedaz row with
 * that id into the current fields.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvSprzedaz
{
	// ______________________________________________________________________________
	//         Eden.Algor.M1.CvSprzedaz.SR01KOR_id_mg_sprzedaz_kor.cs
	// ______________________________________________________________________________
	
	public class SR01KOR_id_mg_sprzedaz_kor : QualaTro.Algor.AlgorBase
	{
		public void A03()
		{
			T = ReadField("id_mg_sprzedaz_kor");
			// An empty id skips the query, leaving both fields unchanged.
			if (!IsEmpty(T [0]))
			{
				SqlSetCommand("select d_dowodu,nr_dowodu from mg_sprzedaz where id=:id");
				SqlAddParameterT<long>("id", T [0]);
				SqlOpenQuery();
				T1 = ReadSelect();
				// Indexes follow the select's column order.
				SaveField("d_dowodu", T1 [0], "nr_dowodu", T1 [1]);
			}
		}
	}
}
