/*
 * Lists v_na_kpr rows with opera '1' for the register of the current master record.
 */
using System.Windows.Forms;
using System.Data.SqlTypes;

using QualaTro.Algor;

namespace QualaTro.Algor.N1.NaFunkcje
{
	public class NKPRPN : AlgorBase {
		public void A00()
		{
			TId					= ReadFieldMaster("id_na_velsavik");
			// The register id is looked up by subquery from the master id.
			wh					= " opera='1' AND id_na_rejestry =(select id_na_rejestry from na_velsavik where id ="+ToString(TId[0])+")";
			GridSelect("*","v_na_kpr",wh,"","","","grupa, typ, indek");
		}
	}
}
