/*
 * Looks up the mg_slin row whose id is in field id_mg_slin and copies its nazwa and id_mg_jmiar
 * into fields of the same names.
 */
using System.Data.SqlClient; 
using System.Data.OleDb;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.PrilaTro
{
	public class OCR01SPEC_id_mg_slin : AlgorBase
	{
		public void A03()
		{
			TGr = ReadField("id_mg_slin");
			// An empty id skips the query, so nazwa and id_mg_jmiar are left unchanged.
			if (!IsEmpty(TGr[0]))
			{
				SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
				SqlAddParameterT<long>("id_s",TGr[0]);
				SqlOpenQuery();
				TSl = ReadSelect();
				SaveField("nazwa",TSl[0],"id_mg_jmiar",TSl[1]);
			}
		}
	}
}
