/*
 * When the first 45 characters of t1[3] differ from the previous row's, this resets the
 * per-counterparty counter and totals, prints a w01 header line and advances the note number.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda
{
	public partial class SALDAPOTW0 : ReportBase
	{
		public void A21()
		{
			base.t1[3] = Coalesce(base.t1[3], "");
			base.kontr_new = Substring(base.t1[3], 0, 45);
			base.c = ",";
			if(base.kontr_new!=base.kontr_old)
			{
				base.kontr_old = base.kontr_new;
				base.lp = 0;
				base.kw_nal = 0m;
				base.kw_zob = 0m;
				base.Kont = base.t1[1];
				// NR is built by substituting the current nr_noty for # in rodz_nr, so it uses the
				// value before the increment at the end of this block.
				base.NR = Tabl(Replace(base.rodz_nr, "#", ToString(this.nr_noty)));
				base.c_kontr = ToString(lp_kontr);
				base.b = false;
				base.lp_kontr = (lp_kontr + 1);
				base.LineMove(2, 1);
				this.DruY("w01", "_" + base.NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5], "", "", "", "");
				this.nr_noty = (this.nr_noty + 1);
			}
		}
	}
}
