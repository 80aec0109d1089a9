/*
 * Records which operations were done on the selected packages, as chosen on three toolbar toggles.
 * It resolves the package ids, builds a confirmation message from their sorted numbers, and after
 * the user confirms passes the ids, group, operator and flags to a database function, then
 * refreshes the grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
public class BPRRPACZKIREPACK3: AlgorBase
{
public void A00()
{
T = (object[])ReadField("id", "id_paczki_repack", "ilosc_elem", "paczkanr");
pila = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_ciecie");
spawanie = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_spawanie");
wypalarka = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_wypalarka");
var @if = (pila) ? "pocięte " : "";  
var @in = (spawanie) ? " pospawane " : "";  
opis = @if + @in + ((wypalarka) ? " powycinane " : "");
// A grid selection takes precedence, and the current record's id T[0] is used only when no row is
// selected.
st = GridSelRow("PRRPACZKIREPACK");
if ((IsEmpty(st)))
	st = ToString(T[0]);
if ((!IsEmpty(st)))
{
// At least one operation must be chosen, otherwise the method warns and stops before any query
// runs.
if (((pila == false) && (@spawanie == false) && (@wypalarka == false)))
	{
	ShowM("Nie wybrałeś wykonanej operacji !!!", "Produkcja", 0, 2); 
	return;
	}
// Turns the comma-separated ids into one comma-joined string of package numbers in ascending
// order.
select = "SELECT comma_concat(paczkanr::text) FROM ( SELECT paczkanr FROM kraty.kr_paczki WHERE id = ANY (string_to_array(:_ids::text, ',')::bigint[]) ORDER BY paczkanr ) x"; 
SqlSetCommand(select);
SqlAddParameter("_ids", st);
SqlOpenQuery(0);
NUM = (object[])ReadSelect(0);
// A single number picks the singular message wording and several numbers pick the plural.
if ((SplitCount(NUM[0], ",") == 1))
	{
komunikat = "Czy chcesz zatwierdzić paczkę " + ToString(NUM[0]) + " jako " + opis + " ?";
	}
else
	{
komunikat = "Czy chcesz zatwierdzić paczki " + ToString(NUM[0]) + " jako " + opis + " ?";
	}
k = ShowM(komunikat, "Kraty", 4, 0);
// Only a dialog result of 6 goes on to the update.
if ((k == 6))
	{
OS = (object[])ReadView("PRR04SPAWACZ_OSOBA");
GRUPID = (object[])ReadView("GRUPID");
SqlSetCommand("SELECT kraty.transm_wykonanie_stol_repack(:_grupid::integer, :_id_kr_paczki::text, null::text, null::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );");
SqlAddParameter("_id_kr_paczki", st);
SqlAddParameter("_grupid", GRUPID[0]);
SqlAddParameter("_operator", OS[0]);
// T[1] is passed as the repack package id, while st carries the selected ids as text.
SqlAddParameter("_id_kr_paczki_repack", T[1]);
SqlAddParameter("_pila", pila);
SqlAddParameter("_spawanie", spawanie);
SqlAddParameter("_wypalarka", wypalarka);
SqlOpenDml();
GridRefresh("PRRPACZKIREPACK");
PanelFocus("PRRPACZKIREPACK");
	}
}
}

}
}
