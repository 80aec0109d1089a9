/*
 * Asks whether to generate an invoice for the selected master record; on Yes, runs
 * kraty.create_sprzedaz in mode 2, shows its result and reloads four grids.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR02FA2: AlgorBase
	{
		public void A00()
		{
			TGr = ReadFieldMaster("id");
			k = ShowM("Czy chcesz wygenerować fakturę ?", "Kraty", (int)QualaTro.ED.OknoMsgBody.YesNo, (int)QualaTro.ED.OknoMsgBody.Question);
			if (k == 6)
			{
				SqlSetCommand(@" SELECT kraty.create_sprzedaz(:_id::bigint,2::integer);" , 0);
				SqlAddParameter("_id", TGr[0]);
				SqlOpenQuery(0);
				// Element 0 of the row ReadSelect returns holds the function's result and becomes
				// the message text.
				KOM = ReadSelect(0);
				ShowM(KOM[0], "Kraty", (int)QualaTro.ED.OknoMsgBody.OkOnly, (int)QualaTro.ED.OknoMsgBody.Information);
				// The grids are reloaded only after the query has run, so they reflect what the
				// function wrote.
				GridRefresh("PRR02F1");
				GridRefresh("PRR02F1POZ");
				GridRefresh("PRR06KDOW");
				GridRefresh("PRR06KDOWPOZ");
			}
		} // end A00 ()
	} // end BPRR02FA2 class
} // end namespace QualaTro.Algor.F1.KratyFunkcje
