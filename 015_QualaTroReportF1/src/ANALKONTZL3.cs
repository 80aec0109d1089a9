/*
 * Prints a report block from row t1: an account heading when t1[0] changes, the stored rows for
 * that account and t1[2], then check and summary lines. konto_old, wn_b, ma_b and lp_b keep state
 * across calls; dru picks DruP or DruY-style printing for some lines.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1
{
	namespace KsZlAnalityka3
	{
		public partial class ANALKONTZL3:ReportBase
		{
			public void A01()
			{
				if ((TablCount(t1) < 1)) return;
				konto_new = t1[0];
				nazwa_kon = t1[1];
				// konto_old holds the account of the previous call, so one heading serves
				// consecutive rows of the same account.
				if ((((bool)(konto_new != konto_old))))
				{
					konto_old = konto_new;
					konto_str = "";
					nazwa_str = "";
					LineMove(-1, "p04");
                    DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    DruP("p02", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t1[3], t1[4]);



					LineMove(-1, "p02");
					if ((dru))
					{
						DruP("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
					}
					else
					{
						DruY("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
					}
					wn_b = wn_b + t1[3];
					ma_b = ma_b + t1[4];
					konto_str = konto_new;
					nazwa_str = nazwa_kon;
				}
				o_wn = 0.0M;
				o_ma = 0.0M;
				lp_dekr = 0;
				if (!((bool)(roka == rokb && mca == mcb)))
				{
					LineMove(-1, 1);
					DruP("p08", "", "", "*** " + t1[2] + " ***", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				// For t1[0] "201" and t1[2] "03" the key is "Q20103".
				keyT = "Q" + t1[0] + t1[2];
				if ((dru))
				{
					DTVDru(keyT, "p01", "TQ");
				}
				else
				{
					DTVDruY(keyT, "p01", "TQ");
				}
				lp_dekr = DTVCount(keyT);
				r = DTVCount(keyT);
				// With no stored rows the loop is skipped and o_wn, o_ma stay zero.
				for (int i = 1; i <= r; i++)
				{
					keyV = DTVReadKeyV(keyT, i);
					t = DTVTabl(keyT, keyV);
					o_wn = o_wn + t[18];
					o_ma = o_ma + t[19];
				}
				// b1 counts mismatches between t1[5], t1[6] and the summed columns 18, 19; any
				// mismatch prints one O line and adds one to lp_b.
				b1 = ((bool)(t1[5] != o_wn) ? 1 : 0) + ((bool)(t1[6] != o_ma) ? 1 : 0);
				if (((bool)(b1 > 0)))
				{
					DruP("p03", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "O", o_wn, o_ma);
					lp_b = lp_b + 1;
				}
				if (((bool)(lp_dekr > 1)))
				{
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "M", t1[5], t1[6]);
				}
				wn_b = wn_b + t1[5];
				ma_b = ma_b + t1[6];
				if (((bool)(lp_dekr > 0)))
				{
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t1[7], t1[8]);
				}
				b2 = ((bool)(t1[9] != 0.0M) ? 1 : 0) + ((bool)(t1[10] != 0.0M) ? 1 : 0);
				if (((bool)(b2 != 0)))
				{
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t1[9], t1[10]);
				}
			}
		}
	}
}
