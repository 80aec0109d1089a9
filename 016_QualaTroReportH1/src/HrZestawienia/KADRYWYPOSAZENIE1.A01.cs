/*
 * Each A01 call advances lp, sending row kind p03 first, p05 second, then p04 for every later
 * call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
	public partial class KADRYWYPOSAZENIE1 : ReportBase
	{

		public void A01()
		{
			lp += 1;
			if (lp == 1)
			{
				p += 1;
				DruP("p03",p,t[1],t[2],t[3],t[8],t[4],t[5],t[6],t[7]);
			}
			else if (lp == 2)
			{
				// Later rows leave the first five columns empty and repeat only t[4] to t[7].
				DruP("p05","","","","","",t[4],t[5],t[6],t[7]);
			}
			else 
			{
				DruP("p04","","","","","",t[4],t[5],t[6],t[7]);
			}
		}

	}
}
