/*
 * Prints one p03 row from t, substituting t[10] and t[11] for t[4] and t[5] when t[10] is
 * positive, and accumulates waga and indobcy.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
	public partial class WZFAKTURA1: ReportBase
	{
		public void A01()  
		{  
			if(t[10] > 0)
			{
				t[4] = t[10];
				t[5] = t[11];

			}
			DruY("p03", t[0], t[1], t[9], t[3], t[2], t[4], t[5], Round(t[4]*t[5], 2));
			waga = waga + Round(t[4]*t[8], 2);
			if(ii == 0)
			{
				// The same rounded product printed above is recorded under FK only when ii is
				// zero.
				wart = Round(t[4]*t[5], 2);
				DTVAdd("FK","Razem", t[4], wart);
			}
			indobcy = indobcy + Length(t[9]);

		}
	}
}
