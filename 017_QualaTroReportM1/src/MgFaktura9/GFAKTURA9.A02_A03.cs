/*
 * A03 prints the POZ rows in two sections, those whose column 6 is below zero and those at or
 * above zero, each with a header, its rows and a total row from POZ- or POZ+; A02 only advances
 * one line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
	public partial class GFAKTURA9 : ReportBase
	{
		public void A02()
		{
			LineMove(1, 1); 
		}
		
		public void A03()
		{
			if (DTVCount("POZ", 6, "<", 0) > 0) {
				DruP( "v03", "Zmniejszenia");
				DruP( "p30", "", "", "", "", "", "", "", "", "", "", "", "");
				LineMove(-1, "p30");
				DTVDru("POZ", "p11", "tpk", 6, "<", 0);
				// The section total is gathered only when j is zero.
				if (j == 0) { DTVSum("POZ", "POZ-", c_razem, 6, "<", 0); }
				LineMove(1, 1);
				DTVDru("POZ-", p34, "tpz");
				LineMove(-1, "p30");
				DruP( "p30", null, null, null, null, null, null, null, null, null, null, null, null);
			}
			// Zero falls into this section, so every row lands in exactly one of the two.
			if (DTVCount("POZ", 6, ">=", 0) > 0) {
				LineMove(2, 1);
				DruP( "v03", "Zwiększenia");
				DruP( "p30", "", "", "", "", "", "", "", "", "", "", "", "");
				LineMove(-1, "p30");
				DTVDru("POZ", "p11", "tpk", 6, ">=", 0);
				if (j == 0) { DTVSum("POZ", "POZ+", c_razem, 6, ">=", 0); }
				LineMove(1, 1);
				DTVDru("POZ+", p34, "tpz");
				LineMove(-1, "p30");
				DruP( "p30", null, null, null, null, null, null, null, null, null, null, null, null);
			}	
			LineMove(2, 1); 
		}
	}
}
