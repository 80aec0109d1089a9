/*
 * Prints one row from the t1 values, optionally with a percentage line, and adds t1 into the
 * running totals in t0. When n0 is 8, A30 or A20 may run first. lp_0 counts the rows already
 * added.
 */
#pragma warning disable 109

using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.XPath;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

using QualaTro.Algor;


namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZET01 : ReportBase
	{
		public void A08()
		{
			if (b_analplan && n0 == 8) {
				a_keyT = t1[8];
				kw_nar = t1[4];
				this.A30();
			}
			if (b_analwyk && n0 == 8) {
				a_keyT = t1[8];
				kw_mc = t1[2];
				this.A20();
			}
			DruY("p03", t1[9], t1[10], t1[4], t1[2], t1[6], (t1[4] - t1[6]), t1[10]);

			if (b_proczaaw) {
				if (t1[4] != (new decimal(0))) {
					proc = Round((((t1[6] / t1[4]) * (100)))  ,2);
					DruP("p05", "", "", "", "", "", ((ToString(proc)) + (" %")));
					}
				}
			lp_1 = 0;
			// The first row seeds t0 with a copy, and later rows add into it.
			if (lp_0 == 0) {
				t0 = TablCopy(t1);
				}
			 else {
				t0 = TablSum(t0, t1);
				}
			lp_0 = (lp_0 + (1));
		}
	}
}
