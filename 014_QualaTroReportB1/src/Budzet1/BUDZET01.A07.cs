using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZET01 : ReportBase
	{
		public void A07()
		{
			if (b_analplan && n0 == 7) {
				a_keyT = t2 [8];
				kw_nar = t2 [4];
				A30 ();
			} // if (b_analplan && n0 == 7) {
			if (b_analwyk && n0 == 7) {
				a_keyT = t2 [8];
				kw_mc = t2 [2];
				A20 ();
			} // if (b_analwyk && n0 == 7) {
			DruY (nn == 2 ? "p02" : "p03", t2 [11], t2 [12],
				t2 [4], t2 [2], t2 [6], t2 [4] - t2 [6], t2 [12]);
			if (b_proczaaw) {
				// A zero base skips the percentage line rather than dividing by zero.
				if (t2 [4] != 0m) {
					// For example, 250 of 1000 prints 25.00 %.
					proc = Round (t2 [6] / t2 [4] * 100, 2);
					DruP ("p05", "", "", "", "", "", ToString (proc) + " %");
				} // if (t2[4] != 0m) {
			} // if (b_proczaaw) {
			lp_2 = 0;
			// The first line seeds the totals by copying; later lines are summed in.
			if (lp_1 == 0)
				t1 = TablCopy (t2);
			else
				t1 = TablSum (t1, t2);
			lp_1 = lp_1 + 1;
		} // public void A07() {
	} // public partial class BUDZET01 {
} // namespace QualaTro.Report.B1.Budzet1 {
