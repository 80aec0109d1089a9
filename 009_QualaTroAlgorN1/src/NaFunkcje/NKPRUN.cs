/*
 * Lists v_na_kpr rows for the master record's register, limited to positive stan_d.
 */
using System.Windows.Forms;
using System.Data.SqlTypes;

using QualaTro.Algor;

namespace QualaTro.Algor.N1.NaFunkcje
{
	public class NKPRUN : AlgorBase {
		public void A00()
		{
			TId					= ReadFieldMaster("id_na_velsavik");
			// The first TId value is concatenated directly into the filter text.
			wh					= " opera='1' AND stan_d > 0.0 AND id_na_rejestry =(select id_na_rejestry from na_velsavik where id ="+ToString(TId[0])+")";
			GridSelect("*","v_na_kpr",wh,"","","","grupa, typ, indek");
		}
	}
}
