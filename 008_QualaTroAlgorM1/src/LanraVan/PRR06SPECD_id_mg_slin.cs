/*
 * Reads id_mg_slin and, when it is set, queries mg_slin by that id and writes the row's nazwa and
 * id_mg_jmiar back into fields.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR06SPECD_id_mg_slin : AlgorBase
	{
		public void A03() //assign
		{
			TGr = (object[])ReadField(new string[] { "id_mg_slin" });

			if (IsEmpty(TGr[0]))
				return;

			SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
			SqlAddParameter("id_s", TGr[0]);
			SqlOpenQuery(0);

			TS = (object[])ReadSelect(); // Zakładamy, że pracujemy z kursorem nr. 0

			// TS[0] and TS[1] follow the SELECT column order.
			SaveField("nazwa", TS[0], "id_mg_jmiar", TS[1]);
		}
	}
}
