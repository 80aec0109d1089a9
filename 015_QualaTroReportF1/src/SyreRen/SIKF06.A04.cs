/*
 * Closes a group of totals: with sortg "2" it folds the ra_ sums into og_, prints them (twice when
 * lp_4 exceeds 1) and clears them; otherwise it prints them once under "Ogółem".
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.SyreRen
{
	public partial class SIKF06 : ReportBase
	{
		public void A04()
		{
			if (ToString(sortg) == "2")
			{
				og_f += ra_f;
				og_z += ra_z;
				og_o += ra_o;

				if (lp_4 > 1)
				{
					for (int zz = 0; zz < 2; zz++)
					{
						AutoMin(zz);
						DruY("p04", "", naz_kon, "", "", "", "", "", "RAZEM", ra_f, ra_z);
						// Only the larger side gets the difference, e.g. ra_f 100 and ra_z 60
						// prints 40; equal sums print none.
						if (ra_f > ra_z)
						{
							DruP("p30", "", "", "", "", "", "", ra_f - ra_z, "");
						}

						else if (ra_f < ra_z)
						{
							DruP("p30", "", "", "", "", "", "", "", ra_z - ra_f);
						}

						LineMove(-1, "p30");
						DruP("p30", "", "", "", "", "", "", "", "");
					}
				}

				// Clearing keeps the next group from inheriting these sums.
				ra_f = 0m;
				ra_z = 0m;
				ra_o = 0m;
				lp_4 = 0;
			}

			else
			{
				DruP("p04", "", "", "", "", "", "Ogółem", ra_f, ra_z);
				if (ra_f > ra_z)
				{
					DruP("p30", "", "", "", "", "", "", ra_f - ra_z, "");
				}

				else if (ra_f < ra_z)
				{
					DruP("p30", "", "", "", "", "", "", "", ra_z - ra_f);
				}

				LineMove(-1, "p30");
				DruP("p30", "", "", "", "", "", "", "", "");
			}
		}
	}
}
