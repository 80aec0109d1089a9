/*
 * Prints a "p01" line from the values in t6, then adds t6 into the running totals in t5.
 */
using System.Linq.Expressions;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZADW1 : ReportBase
	{
		public void A03()
		{
			if (n0 == 3)
			{
				DruY("p01", t6[22], t6[23], t6[0], t6[1], t6[2], t6[3], t6[4], t6[5], t6[6], t6[7], t6[8], t6[9], t6[10]);
			}
			else
			{
				// Otherwise only column 9 prints, and only when lp_6 exceeds 1.
				if (lp_6 > 1)
				{
					DruY("p01", t6[22], t6[23], "", "", "", "", "", "", "", "", "", t6[9], "");
				}
			}
			lp_6 = 0;
			// lp_5 counts calls: the first copies t6 into t5, and later ones sum into it.
			if (lp_5 == 0)
			{
				t5 = TablCopy(t6);
			}
			else
			{
				t5 = TablSum(t5, t6);
			}
			lp_5 = lp_5 + 1;
		}
	}
}
