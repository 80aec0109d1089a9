/*
 * For each of three region codes, A07 builds account numbers under the 535 and 580 prefixes,
 * fetches values for them and derives a coefficient capped at 1, which it shows before calling
 * A47.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using DateTime = System.DateTime;
using Math = System.Math;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyzws
{
	public partial class ROZKOSZTZWS : ReportBase
	{
		public void A07 ()
		{
			ZSINIT (aaa);
			ZSINIT ("id_ks_oddzial", o);
			ZSINIT ("sdowo", "93");
			ZSINIT ("opis", "prod.pomocn.");
			ZSP ("sw", "535xxxxxxx", "", 1, "580xxxxxxx9", 2, "535xxxxxxx99");

			// The loop maps 1, 2 and 3 to the region codes "1", "5" and "7".
			for (int @as = 1; @as <= 3; @as++) {
				if (@as == 1) {
					rej = "1";
				} else if (@as == 2) {
					rej = ("5");
				} else {
					rej = ("7");
				}
				kon = "535" + rej;
				ll = ZSO (this, "nw", kon, "");
				kon = "580" + rej;
				y4 = ZSO (this, "nm", kon, "");
				s1 = @" select wzkon1,wspol from ks_tabwsp " +
					" where (rok_kal,mc_kal)=(:_rok,:_mc) and grupa=:gr and wzkon1~('^'||:konto) order by wzkon1 ";
				grupa = "35";
				konto = "535" + rej;
				A44 ();
				// x4 is read after A44 returns.
				lm = y4 + x4;
				y1 = ZSWSP (this, ll, lm);
				cc3 = "580";
				y2 = 1;
				// This caps the coefficient at 1, so y1 = 1.3 gives 1.
				z1 = ((y1) < (y2)) ? y1 : y2;
				zz1 = z1;
				Show (@"Współczynik rejonu " + rej + " =" + this.ToString (zz1));
				A47 ();
			}
		}
	}
}
