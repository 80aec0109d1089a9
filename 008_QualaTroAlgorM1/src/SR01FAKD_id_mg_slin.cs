/*
 * When id_mg_slin holds a positive id, looks up that mg_slin row and copies its nazwa, id_mg_jmiar
 * and id_sl_vat into the current record.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
namespace QualaTro.Algor.M1
{
	//Algorytm 'WZ Odbiorca - Algor wykonywany gdy nastąpi wybranie odbiorcy' (View.Name=SR01FAKD_id_mg_slin; version=1.0; last validation=b2u9vLYnplJ3w/hKw6R2c9+VV3sA)
	namespace LanraVan
	{
		public class SR01FAKD_id_mg_slin:AlgorBase
		{
			public void A03()
			{
				TGr=(object[])ReadField2(new string[1]{"id_mg_slin"});
				if(TGr[0]>0)
				{
					SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat FROM mg_slin WHERE id = :idd ",0);
					SqlAddParameter("idd",TGr[0]);
					SqlOpenQuery(0);
					TNaz=(object[])ReadSelect(0);
					// Indexes follow the SELECT column order, so 0, 1 and 2 are nazwa, id_mg_jmiar
					// and id_sl_vat.
					SaveField("nazwa",TNaz[0],"id_mg_jmiar",TNaz[1],"id_sl_vat",TNaz[2]);
				}
			}
		}
	}
}
