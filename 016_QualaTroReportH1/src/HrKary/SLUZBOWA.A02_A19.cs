/*
 * A02 bumps lp by one; A19 draws STR three times, stepping p by 5 each time.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
	public partial class SLUZBOWA : ReportBase
	{
		public void A02()
		{
			lp = lp + 1;
		}

		public void A19()
		{
			int i = 1;
			while( i <= 3)
			{
				// Because p steps before each draw, the first STR lands 5 past p's entry value.
				p = p + 5;
				Draw( "STR", "", "Courier New", 10, 0,0,0,0,10, p, 0);
				i++;
			}
		}

	}
}
