/*
 * Prints a totals row holding og_f and og_z, then a "p30" row with their positive difference in a
 * column chosen by which is larger.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
	public partial class SIKF06 : ReportBase
	{
		public void A05()
		{
			DruP("p10", "", "", "", "", "", "OGÓŁEM", og_f, og_z);
			// Equal totals print no difference; for example, og_f 5 and og_z 3 put 2 one column
			// before where og_z 5 and og_f 3 would.
			if (og_f > og_z)
				DruP("p30", "", "", "", "", "", "", og_f - og_z);
			else if (og_f < og_z)
				DruP("p30", "", "", "", "", "", "", "", og_z - og_f);
			LineMove(-1, "p30");
			DruP("p30", "", "", "", "", "", "", "", "", "");
		}
	}
}
