/*
 * Records which operations (cutting, welding, burning) were done on the selected package item,
 * then reloads the list. A00 takes the item id from the grid selection, or else from the current
 * record, and reads three toolbar toggles. It checks the item and the toggles, then either opens
 * the repack view or asks for confirmation and calls one of two database functions, chosen by
 * PROCES[0]. It ends by refilling the grid from a group-based set-returning function.
 */
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR04SPAWACZ3: AlgorBase
	{
		public void A00()
		{
			// With no records there is nothing to mark, so the method exits before reading fields
			// or toolbar state.
			il = RecCount();
			if(il == 0)
				return ;
			// T holds the fields in order: 0 id_kr_paczki_spec, 1 repack, 2 is_edit, 3 id.
			T = ReadField(new string[]{"id_kr_paczki_spec","repack","is_edit","id"});
			pila = GetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_ciecie");
			spawanie = GetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_spawanie");
			wypalarka = GetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_wypalarka");
			st = GridSelRow("PRR04SPAWACZ");
			if(IsEmpty(st))
			{
				// Processes 5 and 6 fall back to the record's id (T[3]); all others fall back to
				// id_kr_paczki_spec (T[0]).
				if(PROCES[0]==5||PROCES[0]==6)
				{
					st = ToString(T[3]);
				}
				else
					st = ToString(T[0]);
			}
			if(!IsEmpty(st))
			{
				// Forcing pila on for processes 5 and 6 means the "no operation chosen" check
				// below can never stop them.
				if(PROCES[0]==5||PROCES[0]==6)
					pila = true;
				// With pila and wypalarka set, opis becomes "pocięte  powycinane ", with two
				// spaces between the words.
				opis = (pila?"pocięte ":"")+(spawanie?" pospawane ":"")+(wypalarka?" powycinane ":"");
				// For processes other than 5 and 6 the is_edit field must be true, otherwise the
				// item is refused before any operation is recorded.
				if(PROCES[0]!=5&&PROCES[0]!=6&&!T[2])
				{
					ShowM("Ta pozycja nie jest z tej listy produkcyjnej !!!","Produkcja",0,2);
					return;
				}
				if(pila==false&&spawanie==false&&wypalarka==false)
				{
					ShowM("Nie wybrałeś wykonanej operacji !!!","Produkcja",0,2);
					return;
				}
				// An empty repack value counts as true, so only an explicit false opens the repack
				// view.
				if(IsEmpty(T[1]))
					T[1] = true;
				if(T[1]==false&&PROCES[0]!=5&&PROCES[0]!=6)
				{
					// This branch reads PACZKA and ILOSC but records nothing and returns before
					// the grid reload.
					OpenSpec("PRRPACZKIREPACK|PRRPACZKIREPACK");
					HideButton("PRRPACZKIREPACK","BPRRPACZKIREPACK",true);
					HideButton("PRRPACZKIREPACK","BPRRPACZKIREPACK2",false);
					HideButton("PRRPACZKIREPACK","BPRRPACZKIREPACK3",false);
					GridFirstRec("PRRPACZKIREPACK");
					PACZKA = ReadView("PRR04SPAWACZ_PACZKA");
					ILOSC = ReadView("PRR04SPAWACZ_ILOSC");
					return;
				}
				// Package and quantity are reset to null here, so neither database call receives
				// repack data on this path.
				PACZKA = Tabl(NULL);
				ILOSC = Tabl(NULL);
				k = ShowM("Czy chcesz zatwierdzić pozycję paczki jako "+opis +" ?","Kraty", 4, 0);
				// Only a return of 6 from the prompt records the operation.
				if(k==6)
				{
					OS = ReadView("PRR04SPAWACZ_OSOBA");
					GRUPID = ReadView("GRUPID");
					if(!(PROCES[0]==5||PROCES[0]==6))
					{
						// The second argument is always passed as a null bigint.
						SqlSetCommand("SELECT kraty.transm_wykonanie_stol(:_grupid::integer, null::bigint, :_st::text, :_ilosc::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );");
						SqlAddParameter("_st",st);
						SqlAddParameter("_grupid",GRUPID[0]);
						SqlAddParameter("_operator",OS[0]);
						SqlAddParameterT<long>("_id_kr_paczki_repack",PACZKA[0]);
						SqlAddParameterT<short>("_ilosc",ILOSC[0]);
						SqlAddParameter("_pila",pila);
						SqlAddParameter("_spawanie",spawanie);
						SqlAddParameter("_wypalarka",wypalarka);
						SqlOpenDml();
					}
					else
					{
						// This variant passes the selection as id_kr_procesy and takes no group
						// id.
						SqlSetCommand("SELECT kraty.transm_wykonanie_stol2( :_id_kr_procesy::text, null::bigint, :_ilosc::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );");
						SqlAddParameter("_id_kr_procesy",st);
						SqlAddParameter("_operator",OS[0]);
						SqlAddParameterT<long>("_id_kr_paczki_repack",PACZKA[0]);
						SqlAddParameterT<short>("_ilosc",ILOSC[0]);
						SqlAddParameter("_pila",pila);
						SqlAddParameter("_spawanie",spawanie);
						SqlAddParameter("_wypalarka",wypalarka);
						SqlOpenDml();
					}
					// The toggles are cleared only after a recorded operation, so the next item
					// starts with none chosen.
					SetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_ciecie",false);
					SetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_spawanie",false);
					SetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_wypalarka",false);
				}
				// Runs on every non-empty selection, including after a declined confirmation, so
				// the list always reloads. GRUPID is read again here for every path.
				GRUPID = ReadView("GRUPID");
				// The two functions return different column lists; only the v2 list carries the
				// per-operation quantities and is_edit.
				if(PROCES[0] == 5||PROCES[0] == 6)
					from = "\r\n            \t  kraty.paczka_spawacz2( "+GRUPID[0]+ "::integer )\r\n            \t  x ( id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,\r\n            \t\t id_kr_zlec_spec bigint, id_kr_zlec_dodatki bigint, parametry character varying, ilosc integer, ilosc_wykonana integer,\r\n            \t      paczkanrdod character varying, repack boolean, icolor integer, sort text)\r\n            \t\t";
				else
					from = "\r\n            \t  kraty.paczka_spawacz_v2( "+GRUPID[0]+ "::integer )\r\n            \t  x (id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,\r\n            \t\tid_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, ilosc integer, parametry character varying, ilosc_ciecie integer, ilosc_spawanie integer,\r\n            \t\tilosc_wypalarka integer, ilosc_wykonana integer, paczkanrdod character varying, is_edit boolean, repack boolean, icolor integer, sort text)\r\n            \t\t";
				// Rows are ordered by the sort column that both functions return.
				GridSelect("*",from,"","","","","sort");
			}
		}
	}
}
