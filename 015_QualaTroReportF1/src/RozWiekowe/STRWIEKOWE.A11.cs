/*
 * A11 handles one input row t1, skipping it when its first five key columns match the previous row
 * kept in tw1. A new row becomes the stored key and is added into running totals tw2–tw4, ts and
 * tr. When sumfak is set, the row is also printed. Flag b makes a header line print once before
 * the detail lines.
 */
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
	public partial class STRWIEKOWE : ReportBase
	{

		public void A11()
		{
			// Starts as a repeat, and any mismatch in key columns 0–4 clears it; columns 2–4 are
			// compared as strings.
			this.b_powt = true;
			this.b_powt = (this.t1[0] != this.tw1[0]) ? false : this.b_powt;
			this.b_powt = (this.t1[1] != this.tw1[1]) ? false : this.b_powt;
			this.b_powt = (ToString(this.t1[2]) != ToString(this.tw1[2])) ? false : this.b_powt;
			this.b_powt = (ToString(this.t1[3]) != ToString(this.tw1[3])) ? false : this.b_powt;
			this.b_powt = (ToString(this.t1[4]) != ToString(this.tw1[4])) ? false : this.b_powt;
			if (this.b_powt == false)
			{
				// tw1 becomes the key that the next call compares against.
				this.tw1 = TablCopy(this.t1);
				this.tw2 = TablSum(this.tw2, this.t1);
				this.tw3 = TablSum(this.tw3, this.t1);
				this.tw4 = TablSum(this.tw4, this.t1);
				// After summing, column 0 of tw2 and tw3 is overwritten with this row's value.
				this.tw2[0] = this.t1[0];
				this.kontrah = this.t1[14];
				this.tw3[0] = this.t1[0];
				// ts and tr both add t1 columns 5–12 into their slots 0–7.
				this.ts[0] = this.ts[0] + this.t1[5];
				this.ts[1] = this.ts[1] + this.t1[6];
				this.ts[2] = this.ts[2] + this.t1[7];
				this.ts[3] = this.ts[3] + this.t1[8];
				this.ts[4] = this.ts[4] + this.t1[9];
				this.ts[5] = this.ts[5] + this.t1[10];
				this.ts[6] = this.ts[6] + this.t1[11];
				this.ts[7] = this.ts[7] + this.t1[12];
				this.tr[0] = this.tr[0] + this.t1[5];
				this.tr[1] = this.tr[1] + this.t1[6];
				this.tr[2] = this.tr[2] + this.t1[7];
				this.tr[3] = this.tr[3] + this.t1[8];
				this.tr[4] = this.tr[4] + this.t1[9];
				this.tr[5] = this.tr[5] + this.t1[10];
				this.tr[6] = this.tr[6] + this.t1[11];
				this.tr[7] = this.tr[7] + this.t1[12];
				if (this.sumfak)
				{
					// zbiorczy picks the z04/z03 layouts over p04/p03.
					if (this.zbiorczy)
					{
						if (this.b)
						{
							DruP("z04", this.t1[0], this.t1[14], "", "", "", "", "", "", "", "", "", "", "", "");
							this.b = false;
						}
						// The eleventh argument is the sum of columns 7–12, so column 6 is left
						// out here.
						DruP("z03", this.t1[0], this.t1[1], this.t1[2], this.t1[3], this.t1[22], this.t1[23], this.t1[20], this.t1[21], this.t1[18], this.t1[5], this.t1[7] + this.t1[8] + this.t1[9] + this.t1[10] + this.t1[11] + this.t1[12], this.t1[4], this.t1[19]);
					}
					else
					{
						if (this.b)
						{
							DruP("p04", this.t1[0], this.t1[14], "", "", "", "", "", "", "", "", "", "", "", "");
							this.b = false;
						}
						DruP("p03", this.t1[0], this.t1[1], this.t1[2], this.t1[3], this.t1[4], this.t1[17], this.t1[5], this.t1[6], this.t1[7], this.t1[8], this.t1[9], this.t1[10], this.t1[11], this.t1[12]);
					}
					// Counts only rows that were printed.
					this.il_kontr = this.il_kontr + 1;
				}
			}
		}
	}
}
