/*
 * When data_kurs, the second field read, differs between its current and old values, A02 resets
 * the kurs and nr_tabeli fields to 0.0.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO00PWAL_data_kurs : AlgorBase
	{
		public void A02()
		{
			base.T = ((object[])base.ReadField("id_ks_waluta", "data_kurs"));
			base.K = base.ReadFieldOld("id_ks_waluta", "data_kurs");
			if (!Equals(base.T[1], base.K[1]))
			{
				base.SaveField("kurs", 0.0, "nr_tabeli", 0.0);
			}
		}

		public PRO00PWAL_data_kurs()
		{
		}
	}
}
