/*
 * Prints the total row for register in2, using stored values when any exist and blank amounts
 * otherwise.
 */
using System.Drawing.Printing;

using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp01
{
	public partial class WP02 : ReportBase
	{
		public void A03()
		{
			v = DTVCount("razem", in2);
			if (v > 0)
			{ 
				TSum = DTVTabl("razem", in2); 
				DruP("r02","", "Razem rejestr " + in2,"","",TSum[2],TSum[3],""); 
				// Removing the entry keeps these totals from being printed a second time.
				DTVRemove("razem", in2);
			}
			else DruP("r02", "","Razem rejestr " + in2,"","","","",""); 

			if (druk_rej) 
				if (t[1] != t2[1]) NowaStrona();
		}
	}
}
