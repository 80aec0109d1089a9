/*
 * Sets up the report run: record key, orientation, running totals, header, footer and sort.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKsiegowe
{
   public partial class BKR01DRU : ReportBase
	{
		public void A00()
		{
			pn = PanelName();
			TID = (System.Object[])ReadField("id");
			st = GridSelRow();
			if (IsEmpty(st))
			{
				// With no grid row selected, the first value of the id field is used.
				st = ToString(TID[0]);
			}
			orient = 0;
			SqlSetCommand(" SELECT coalesce(iksys.parametry('DRUYOPISPK'::text),'')");
			SqlOpenQuery(1);
			PAR = (System.Object[])ReadSelect(1);
			// An empty parameter skips the question and keeps orientation 0; a value of 2 also
			// keeps 0 without asking.
			if (!IsEmpty(PAR[0]))
			{
				if (PAR[0] == "2")
				{
					orient = 0;
				}
				else
				{
					k = ShowM("Czy drukować poszerzone pole Treść?", "Komunikat", 4, 1);
					if (k == 6)
					{
						orient = 1;
					}
				}
			}
			// Orientation 1 hides column 5 of both p and P, orientation 0 hides column 6.
			if (orient == 1)
			{
				Orientacja(1);
				ColumnHide("p", 5);
				ColumnHide("P", 5);
			}
			else
			{
				Orientacja(0);
				ColumnHide("p", 6);
				ColumnHide("P", 6);
			}
			fl = true;
			sd = "";
			ndowo = 0;
			PartAdd(true);
			d_old = "---";
			il_s = 1;
			d_ks = "";
			sum = 0;
			tobr = Tabl(
				ToDecimal(0m),
				ToDecimal(0m)
			);
			tobrp = Tabl(
				ToDecimal(0m),
				ToDecimal(0m)
			);

			raport = "BKR01DRU";
			A90();
			Header(raport, 91);
			Footer(raport, 92);
			TOrder = Tabl(
				16
			);
			TKumul = Tabl(
				5
			);
			SqlSorti("t", TOrder, TKumul);
			
		}
	}
}
