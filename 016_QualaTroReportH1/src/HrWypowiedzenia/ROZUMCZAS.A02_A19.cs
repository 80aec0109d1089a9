/*
 * Two report steps: A02 adds one to lp, and A19 draws "STR" linie times, adding five to p before
 * each draw.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class ROZUMCZAS : ReportBase
    {
        public void A02()
        {
            lp += 1;
        }
		
		public void A19()
		{
			// When linie is zero or negative, nothing is drawn and p is unchanged.
			for (int q = 1; q <= linie; q++)
			{
				p += 5;
				Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
			}
		}
		
    }
}
