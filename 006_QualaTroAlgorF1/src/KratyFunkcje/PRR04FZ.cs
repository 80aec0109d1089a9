/*
 * Runs two actions on packages in the PRR04 grid. A00 passes each selected id, or the current
 * record's id, to kraty.paczki_kompletacja with a date the user confirms, shows any returned
 * messages and refreshes the linked grids. A01 asks for confirmation, then calls kraty.pa_finish
 * on the current record.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
public class PRR04FZ : AlgorBase
{
	public void A00 () //check
	{
		one_row = false;
		T = ReadField("id", "data_kontroli");
		kom = "";
		st = GridSelRow();
		// With no grid selection, the current record's id is used and one_row narrows the refresh
		// to that row.
		if (IsEmpty(st))
		{
			st = ToString(T[0]);
			one_row = true;
		}
		if (!IsEmpty(st))
		{
			panel = PanelName();
			data = T[1];
			// An empty stored date is replaced by the database's now() as the dialog's default.
			if (IsEmpty (data)) {
				SqlSetCommand (" select now()");
                SqlOpenQuery ();
				D = ReadSelect();
				data = D [0];
			}
            data = MyInputBox("DateTimePicker", "Czy chcesz skontrolować paczkę z datą", ToString(data), "");
			// Cancel or empty input returns before any database call.
			if (data == "Cancel" || IsEmpty(data))
				return;
			data = ToDateTime(data);
			kom = "";
			// Each comma-separated id is checked with the same date, and each non-empty result is
			// appended on a new line.
			ID = SplitToTabl(st, ",");
			foreach (dynamic idd in ID)
			{
				SqlSetCommand(" SELECT kraty.paczki_kompletacja(:idd::bigint, :data::date,0::int2)");
				SqlAddParameter("idd", idd);
				SqlAddParameter("data", data);
				SqlOpenQuery();
				ST = ReadSelect();
				if (ST[0] != "")
				{
					kom = kom + "\n" + ST[0];
				}
			}
			if (kom != "")
			{
				ShowM(kom, "Kraty",0,2);
			}
			if (one_row == true)
			{
				GridRefresh("PRR04",T[0]);
				GridRefresh("PACZKI2POZ",T[0]);
			}
			else{
				GridRefresh("PRR04");
				GridRefresh("PACZKI2POZ");
			}
			// The extra grids and counters are refreshed only when the active panel is PRR04.
			if (panel == "PRR04")
			{
				GridRefresh("PRR04DOWPOZ");
				GridSetComboSelectMyForm("PRR04DOWPOZ", "id_mg_slin");
				GridRefresh("PRR04DOWRW");
				GridRefresh("PRR04DOWRWPOZ");
				GridRefresh("PRR04VELSAVIK");
				GridRefresh("PRR04DOWPOZ");
				GridRefresh("PRR04B");
				RefreshCounters("PRR04");
			}
		}
	}

	public void A01 () //Zatwierdź
	{
		T= ReadField ("id");
		if (!IsEmpty (T[0])) {
			k = ShowM ("Czy chcesz zakończyć paczkę ?", "Kraty", 4, 1);
			// Only reply code 6 finishes the package; any other reply does nothing.
			if (k == 6) {
				ProgressStart ();
                SqlSetCommand(" SELECT kraty.pa_finish(:idd::bigint)");
                SqlAddParameter("idd", T [0]);
                SqlOpenDml ();
				GridRefresh ("PRR04", T[0]);
				GridRefresh("PRR04DOWPOZ");
				GridSetComboSelectMyForm ("PRR04DOWPOZ","id_mg_slin");
				ProgressStop ();
			}
		}
	}
}
}
