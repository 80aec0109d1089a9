/*
 * Ends a group of the report. When sortg is "2", it prints the group's N-Z line, adds the t4n and
 * t4z tables into the running t5n and t5z tables, and resets the group state. Otherwise it prints
 * only the overall N-Z line.
 */
using QualaTro.Algor;
using QualaTro.Report.F1;
//-------------------------------------------------------------------
namespace QualaTro.Report.F1.RozPln

{
	public partial class ROZFAKTURY : ReportBase
	{
		public void A14()
		{
			if (this.sortg == "2")
			{
				if (this.lp_4 > 1)
				{
					// The third value is the column 8 difference minus the column 9 difference.
					// For example, 10−4 and 6−1 give 6, 5 and 1.
					DruY("p04", " ", " ", this.naz_kon, " ", " ", " ", " ", " ", "N-Z",
						this.t4n[8] - this.t4z[8],
						this.t4n[9] - this.t4z[9],
						this.t4n[8] - this.t4z[8] - this.t4n[9] + this.t4z[9]);
				}
				else
				{
					this.LineMove(-1, "p04");
					DruP("p04", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ");
				};

				this.LineMove(2, 1);
				// When lp_5 is zero, the running tables are copies. After that, each group is
				// added to them.
				if (this.lp_5 == 0)
				{
					this.t5n = TablCopy(this.t4n);
					this.t5z = TablCopy(this.t4z);
				}
				else
				{
					this.t5n = TablSum(this.t5n, this.t4n);
					this.t5z = TablSum(this.t5z, this.t4z);
				}

				// The tables and lp_4 are reset so that the next group starts from zero.
				this.t0 = SqlZerujT(this.t0);
				this.t4n = SqlZerujT(this.t4n);
				this.t4z = SqlZerujT(this.t4z);
				this.lp_4 = 0;
				this.lp_5 = this.lp_5 + 1;
			}
			else
			{
				if (this.lp_4 > 1)
				{
					DruP("p04", " ", " ", " ", " ", " ", " ", "OGÓŁEM N-Z", " ",
						this.t4n[8] - this.t4z[8],
						this.t4n[9] - this.t4z[9],
						this.t4n[8] - this.t4z[8] - this.t4n[9] + this.t4z[9]);
				};
			}
		}
	}
}
