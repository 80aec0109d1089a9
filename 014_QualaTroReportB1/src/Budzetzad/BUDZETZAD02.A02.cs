/*
 * Passes t7 values to DruY under "p01", then adds t7 into the running total t6.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZAD02 : ReportBase
	{
		public void A02()
		{
			DruY("p01", base.t7[21], base.t7[22], base.t7[4], base.t7[2], base.t7[6], base.t7[4] - base.t7[6]);
			base.lp_7 = 0;
			// While lp_6 is zero, t6 holds no total yet, so t7 is copied instead of summed.
			if ((base.lp_6 == 0))
			{
				base.t6 = TablCopy(base.t7);
			}
			else
			{
				base.t6 = TablSum(base.t6, base.t7);
			}
			base.lp_6 = (base.lp_6 + 1);
		}
	}
}
