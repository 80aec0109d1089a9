/*
 * Asks whether to invoice the selected master record from warehouse documents; on Yes, calls
 * kraty.create_sprzedaz in mode 1, shows the text it returns and refreshes four grids.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR02FA1: AlgorBase
	{
		public void A00()
		{
			
			TGr = ReadFieldMaster("id");
			k = ShowM("Czy chcesz wygenerować fakturę na podstawie dokumentów magazynowych ?", "Kraty", (int)QualaTro.ED.OknoMsgBody.YesNo, (int)QualaTro.ED.OknoMsgBody.Question);
			// 6 is the Win32 Yes result, so any other answer leaves the data untouched.
			if (k == 6)
			{
				SqlSetCommand(@" SELECT kraty.create_sprzedaz(:_id :: bigint, 1 :: integer);" , 0);
				SqlAddParameterT<long>("_id", TGr[0]);
				SqlOpenQuery(0);
				KOM = ReadSelect(0);
				ShowM(KOM[0], "Kraty", (int)QualaTro.ED.OknoMsgBody.OkOnly, (int)QualaTro.ED.OknoMsgBody.Information);
				GridRefresh("PRR02F1");
				GridRefresh("PRR02F1POZ");
				GridRefresh("PRR06KDOW");
				GridRefresh("PRR06KDOWPOZ");
			}
		}
	}
}
