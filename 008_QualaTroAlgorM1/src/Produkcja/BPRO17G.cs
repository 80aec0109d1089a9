/*
 * Generates ratings for one production day after checking that the day picked in the combo exists
 * in the toolbar's year and month and getting confirmation, then refreshes the PRO17 grid.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
	public class BPRO17G : AlgorBase
	{

		public void A00()
		{
			_rok = GetToolStripValue("PRO17", "PRO17_rok");
			_mc = GetToolStripValue("PRO17", "PRO17_mc");
			dynamic a = ReadCombo("CBDZIEN");
			// The ".*" entry selects no single day, so generation is refused.
			if (true == (a == ".*"))
			{
				ShowM("Wybierz najpierw właściwy dzień!", "Komunikat");
				return;
			}
			SqlSetCommand(@" SELECT valid_data(:r::text||'-'||lpad(:m::text,2,'0')||'-'||:d::text,'1900-01-01'::text)");
			SqlAddParameterT<short>("r", _rok);
			SqlAddParameterT<short>("m", _mc);
			SqlAddParameterT<string>("d", a);
			SqlOpenQuery();
			D =  ReadSelect(0);
			// The query returns 1900-01-01 when the composed date is invalid, e.g. day 31 of month
			// 4.
			if (true == (ToString(D[0]) == ToString("1900-01-01")))
			{
				ShowM("Dany dzień w tym miesiącu nie istnieje", "Komunikat");
				return;
			}
			y = ShowM("Czy wygenerować oceny ?", "Komunikat", 4, 1);
			if (true == ((y) == (6)))
			{
				SqlSetCommand(@" select produkcja.ocena(:_rok::smallint, :_mc::smallint, :_dzien::smallint) ");
				SqlAddParameterT<short>("_rok", _rok);
				SqlAddParameterT<short>("_mc", _mc);
				SqlAddParameterT<short>("_dzien", a);
				SqlOpenQuery();
				var ret_1 = ReadSelect(0);
				// Any non-empty text returned is shown; the grid is refreshed either way.
				if (true == (ret_1[0] != ( "" )))
				{
					ShowM(ret_1[0],"Komunikat",0,2);
				}
				GridRefreshMyForm("PRO17");
			}
		}
	}
}
