/*
 * Counts one row, adds its t2 amounts at indexes 9, 11 and 12 to two parallel sets of totals,
 * optionally prints the row, then passes t2 through SqlZerujT.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASNIP : ReportBase
	{
		public void A02()
		{
			lp += 1;

			ident = t2[0];
			nazwa = t2[1];
			n += t2[9];
			r_n += t2[9];

			v += t2[11];
			r_v += t2[11];

			b += t2[12];
			r_b += t2[12];
            if (druk_sumy)
                DruP("p03", lp, ident, t2[18], t2[2], t2[3], t2[4], t2[5], t2[6], t2[7], t2[8], t2[9], "", t2[11], t2[12]);

            t2 = SqlZerujT(t2);
		}
	}
}
