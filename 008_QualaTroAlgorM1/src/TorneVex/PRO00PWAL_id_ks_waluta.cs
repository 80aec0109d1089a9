/*
 * When id_ks_waluta, the first field read, differs from its old value, A02 resets kurs and
 * nr_tabeli to 0.0 and sets data_kurs to base.NULL.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO00PWAL_id_ks_waluta : AlgorBase
	{
		public void A02()
		{
			base.T = ((object[])base.ReadField("id_ks_waluta", "data_kurs"));
			base.K = base.ReadFieldOld("id_ks_waluta", "data_kurs");
			if (!Equals(base.T[0], base.K[0]))
			{
				base.SaveField("kurs", 0.0, "nr_tabeli", 0.0, "data_kurs", base.NULL);
			}
		}

		public PRO00PWAL_id_ks_waluta()
		{
		}
	}
}
