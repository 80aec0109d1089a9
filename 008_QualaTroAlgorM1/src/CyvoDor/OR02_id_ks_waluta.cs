/*
 * When id_ks_waluta differs from its old value, A02 resets kurs and nr_tabeli to zero.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR02_id_ks_waluta : AlgorBase
	{
		public void A02()
		{
			T = ReadField("id_ks_waluta","data_kurs");
			K = ReadFieldOld("id_ks_waluta","data_kurs");
			if(!Equals(T[0],K[0]))
			{
				SaveField("kurs",0.0000,"nr_tabeli",0.0000);
			}
        }
	}
}
