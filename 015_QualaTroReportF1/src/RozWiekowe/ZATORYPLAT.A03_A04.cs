/*
 * A03 outputs and then clears SUM, counting each call in il_kontr; when sortg is "2", A04 handles
 * KON and resets that count, otherwise it outputs OGOLEM.
 */
namespace QualaTro.Report.F1.RozWiekowe
{
	public partial class ZATORYPLAT : Algor.ReportBase
	{
		public void A03()
		{
			b = true;
			tp = Tabl(1, 2, -1,
					  -1, -1, 3, 4, 5,
					  6, 7, 8, 9, 10, 11);
			DTVDru("SUM", "p13", "tp");
			DTVRemove("SUM");
			il_kontr += 1;
		}

		public void A04()
		{
			if (sortg == "2")
			{
				// With only one SUM counted since the last reset, KON is not output, but it is
				// still removed and the count is reset.
				if (il_kontr > 1)
				{
					tp = Tabl(1, 2, -1, -1, -1, -1, 3, 4, 5, 6, 7, 8, 9, 10);
					DTVDru("KON", "p13", "tp");
				}
				DTVRemove("KON");
				il_kontr = 0;
			}
			else
			{
				tp = Tabl(-1, 1, -1,
						-1, -1, 2, 3, 4, 5,
						   6, 7, 8, 9);
				DTVDru("OGOLEM", "p09", "tp");
			}
		}
	}
}
