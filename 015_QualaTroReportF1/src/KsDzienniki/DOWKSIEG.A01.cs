/*
 * Prints one journal row per call of A01, taken from the row array t1. A "p03" row prints a d01
 * and p03 block, adds its debit/credit columns to wn_b/ma_b and returns. Any other row prints a
 * p02 line and adds its amounts to running totals.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDzienniki
{
	public partial class DOWKSIEG : ReportBase
	{
		public void A01()
		{
			{
				if (t1[1] == "p03")
				{
					DruP("d01", "", "", "", "", t1[8], t1[11], "", t1[15], t1[16], t1[17], "", "", "", "", "");
					LineMove(-1, "p03");
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
					var item = wn_b + t1[16];
					wn_b = item;
					item = ma_b + t1[17];
					ma_b = item;
					// Sticky flag: once any p03 row has t1[30] true, pb_fl stays true.
					pb_fl = (t1[30] == true) ? true : pb_fl;
					return;
				}
				
				// Set only while still zero, so it keeps the first nonzero entry number.
				lp_dz_min = (lp_dz_min == 0 ? Coalesce(t1[2], 0) : lp_dz_min);
				osoba = t1[31];
				t1[25] = "----";
				DruP("p02", t1[4], t1[5], t1[6], t1[7], t1[9], t1[23], t1[24], t1[13], t1[10], t1[12], t1[25], osoba, t1[2], t1[3]);
				wn = t1[16];
				ma = t1[17];
				// Each amount goes to both a sum_ total and a matching _all total.
				var item0 = sum_wn + t1[16];
				sum_wn = item0;
				item0 = sum_ma + t1[17];
				sum_ma = item0;
				item0 = sum_wn_all + t1[16];
				sum_wn_all = item0;
				item0 = sum_ma_all + t1[17];
				sum_ma_all = item0;
				rap_kb = t1[4];
				rap_kb_nr = t1[5];
				sdow = t1[6];
				ndow = t1[7];
				rok_kal = t1[21];
				mc_kal = t1[22];
				pb_wn = t1[28];
				pb_ma = t1[29];
				var item1 = sum_pb_wn + t1[28];
				sum_pb_wn = item1;
				item1 = sum_pb_ma + t1[29];
				sum_pb_ma = item1;
				item1 = sum_pb_wn_all + t1[28];
				sum_pb_wn_all = item1;
				item1 = sum_pb_ma_all + t1[29];
				sum_pb_ma_all = item1;
				lp_dz_max = Coalesce(t1[2], 0);
				var item2 = lp_dz_count + 1;
				lp_dz_count = item2;
			}
		}
	}
}
