/*
 * Builds and prints the amount-due block: when j is zero it caches R plus R2 in a formatted and a
 * text form, plus the tp40 layout, then prints line a12 and twice repeats the PVAT table with the
 * e02 and e03 lines.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
	public partial class GFAKTURA9 : ReportBase
	{
		public void A40()
		{
			if (this.j == 0)
			{
				this.R2 = this.DTVRead("PVAT", "__", 2);
				this.format2 = this.Format(this.R + this.R2, this.maska) + this.c_pln;
				// c_zwal of "Z" selects Slownie; any other value uses SlownieW with symbw and
				// "/100".
				if (this.c_zwal == "Z")
				{
					this.slownie2 = this.Slownie(this.R + this.R2);
				}
				else
				{
					this.slownie2 = this.SlownieW(this.R + this.R2, this.symbw, "/100");
				}
				this.tp40 = this.Tabl(new object[]
				{
					-1,
					-1,
					-1,
					-1,
					-1,
					2
				});
			}
			this.LineMove(-1, "a12");
			this.DruP(new string[]
			{
				"a12"
			});
			this.LineMove(1, 1);
			int num = 0;
			// Runs exactly twice, passing num 0 then 1 to AutoMin.
			while (num < 2)
			{
				this.AutoMin(num);
				this.DTVDru("PVAT", "a13", "tp40");
				this.LineMove(1, "e02");
				this.DruP("e02", this.c_kwota_do_zaplaty, this.format2);
				this.DruY("e03", this.c_slownie, this.slownie2);
				num++;
			}
		}
	}
}
