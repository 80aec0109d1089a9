/*
 * Three steps of the report: one zeroes both running sums, one hands the t11 values to DruP under
 * "w01", and one sets a2 and moves one line on "w01".
 */
using QualaTro.Algor;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
using System.CodeDom.Compiler;
namespace QualaTro.Report.B1.BudzetObiekt2
{
	public partial class BUDZETOBIEKT7 : ReportBase
			{
			public void A03()
			{
                        this.sum_plan = 0M;
                        this.sum_wyk = 0M;
			}
			public void A20()
			{
				// The t11 values go in the order 0, 1, 10 to 17, then 2 to 9, with an empty string
				// between groups, not in index order.
				DruP("w01",
					base.t11[0], base.t11[1], base.t11[10], base.t11[11], "",
					base.t11[12], base.t11[13], base.t11[14], base.t11[15], "",
					base.t11[16], base.t11[17], "",
					base.t11[2], base.t11[3], "",
					base.t11[4], base.t11[5], base.t11[6], base.t11[7], "",
					base.t11[8], base.t11[9]);
			}
			public void A21()
			{
                        this.a2 = true;
                        base.LineMove(1, "w01");
			}
	}
}
