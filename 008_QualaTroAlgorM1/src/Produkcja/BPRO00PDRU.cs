/*
 * Loads the path of the template referenced by the current row's id_szablony into PATH, which has
 * to be set before CreateProDoc runs.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
	public class BPRO00PDRU : AlgorBase
	{
		public void A00()
		{
			T = ReadField("id_szablony");
			SqlSetCommand(" SELECT path FROM produkcja.szablony WHERE id=:_id");
			SqlAddParameterT<long>("_id", T[0]);
			SqlOpenQuery();
			PATH = ReadSelect();
			CreateProDoc();
		}
	}
}
