/*
 * Builds a "PA" table view from the "P"-prefixed views named by each comma-separated item of
 * a_keyT, then sorts it, prints it, sums it into "PS" and takes a total into kw_obp. A nonzero
 * total that differs from kw_nar increments blad_p and prints "PS" with an error line.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD01:QualaTro.Algor.ReportBase 
    {
		public void A30()
		{
			kw_obp = 0m;
			a_keyT = this.ReplaceA(a_keyT);
			c = ",";
			iCount = this.SplitCount(a_keyT, c);
			if (iCount > 0) {
                this.DTVRemove("PA");
				for (int li = 0; li < iCount; li++)
				{
                    keyT = "P" + this.Split(a_keyT, c, li);
					if (this.DTVCount(keyT) > 0) this.DTVCopy(keyT, "PA", 7);
				}
			}
            if (this.DTVCount("PA") > 0)
            {
                this.DTVSort("PA");
                this.DTVDru("PA", "f01", "tp1");
                this.DTVRemove("PS");
                this.DTVSum("PA", "PS", "A");
                kw_obp = kw_obp + this.DTVRead("PS", "A", 9);
            }
            // A zero total never counts as an error, including when "PA" is empty and kw_obp keeps
            // its reset value.
            if (kw_obp != 0m && kw_obp != kw_nar)
            {
                blad_p = blad_p + 1;
                this.DTVWrite("PS", "A", 9, "=", kw_nar);
                this.DTVWrite("PS", "A", 12, "=", "Błąd planu !!!!!!!!!");
                this.DTVDru("PS", "f02", "tp2");
            }
        }
    }
}
