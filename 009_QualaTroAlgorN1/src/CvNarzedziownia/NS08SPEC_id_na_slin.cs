/*
 * Looks up the na_slin record referenced by id_na_slin and copies its name into nazwa.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.N1.CvNarzedziownia
{
	public class NS08SPEC_id_na_slin : AlgorBase
	{
		public void A03()
		{
			TGr = (object[])ReadField2("id_na_slin");
			if (TGr[0] != 0)
			{
				// Only nazwa is selected, so TNaz[0] holds the name.
				SqlSetCommand(@" SELECT nazwa FROM na_slin WHERE id = :idd ");
				SqlAddParameter("idd", TGr[0]);
				SqlOpenQuery(0);
				TNaz = (object[])ReadSelect(0);
				SaveField("nazwa", TNaz[0]);
			}
		}
	}
}
