/*
 * Prints the closing block of the report in a two-, three- or four-column layout chosen by
 * TKlient[17]; any other value prints nothing. Each branch emits the DTVDru "FK" output, then the
 * goods weight when it is nonzero, then caption and signature rows from TKlient[18] onward, then
 * the supplier and order numbers from TZam unless they equal "NIE". Every printing branch resets
 * waga to zero.
 */
using QualaTro.Algor;
using QualaTro.Report.M1;

namespace QualaTro.Report.M1.MgFakturaWz
{
	public partial class WZFAKTURA : ReportBase
	{
		public void A83()
		{
			// The three branches differ only in the column count and the style names passed for
			// the signature rows.
			if (TKlient[17] == 2)
			{
				LineMoveAwans(1, "q02");
				LineMin(8, "q02");
				LineMove(1, "q02");
				DTVDru("FK", "p04", "tp");
				LineMove(1, "q02");
				if (waga != 0m)
				{
					DruP("q04", "Waga towaru: " + ToString(waga) + " kg", "", "", "");
				}
				// Resetting here means a later call prints no weight unless waga is set again.
				waga = 0m;
				LineMove(1, "q02");
				// With two columns, TKlient[18] and [19] share one row and [22] and [23] the next;
				// wider layouts add [20], [21], [24] and [25].
				DruP("q02", TKlient[18], TKlient[19]);
				LineMove(1, "q02");
				DruP("q02", TKlient[22], TKlient[23]);
				DruP("q02", "Podpis i data", "Podpis i data");
				LineMove(2, "q02");
				// TZam[1] is checked before TZam[0], so the supplier number prints above the order
				// number.
				if (TZam[1] != "NIE")
				{
					DruP("q05", "Nr dostawcy:", TZam[1]);
				}
				if (TZam[0] != "NIE")
				{
					DruP("q05", "Nr zamówienia:", TZam[0]);
				}
				return;
			}
			if (TKlient[17] == 3)
			{
				LineMoveAwans(1, "q03");
				LineMin(8, "q03");
				LineMove(1, "q03");
				DTVDru("FK", "p04", "tp");
				LineMove(1, "q02");
				if (waga != 0m)
				{
					DruP("q04", "Waga towaru: " + ToString(waga) + " kg", "", "", "");
				}
				waga = 0m;
				LineMove(1, "q02");
				DruP("q03", TKlient[18], TKlient[19], TKlient[20]);
				LineMove(1, "q03");
				DruP("q03", TKlient[22], TKlient[23], TKlient[24]);
				DruP("q03", "Podpis i data", "Podpis i data", "Podpis i data");
				LineMove(2, "q02");
				if (TZam[1] != "NIE")
				{
					DruP("q05", "Nr dostawcy:", TZam[1]);
				}
				if (TZam[0] != "NIE")
				{
					DruP("q05", "Nr zamówienia:", TZam[0]);
				}
				return;
			}
			if (TKlient[17] == 4)
			{
				LineMoveAwans(1, "q04");
				LineMin(8, "q04");
				LineMove(1, "q04");
				DTVDru("FK", "p04", "tp");
				LineMove(1, "q02");
				if (waga != 0m)
				{
					DruP("q04", "Waga towaru: " + ToString(waga) + " kg", "", "", "");
				}
				waga = 0m;
				LineMove(1, "q02");
				DruP("q04", TKlient[18], TKlient[19], TKlient[20], TKlient[21]);
				LineMove(1, "q04");
				DruP("q04", TKlient[22], TKlient[23], TKlient[24], TKlient[25]);
				DruP("q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
				LineMove(2, "q02");
				if (TZam[1] != "NIE")
				{
					DruP("q05", "Nr dostawcy:", TZam[1]);
				}
				if (TZam[0] != "NIE")
				{
					DruP("q05", "Nr zamówienia:", TZam[0]);
				}
				return;
			}
		}
	}
}
