/*
 * Copies the chosen ks_plan_b rows into ks_meldunki_spec under the master record and marks them
 * with the master's year, symbol and number, unless the master's object is blocked.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.B1.Budzetowanie {
	public class BDR01BSRM : AlgorBase {

		public void A00() {
			st=GridSelRow();
			// With no grid selection, the current record's id is used instead.
			if(IsEmpty(st)) {
				T=(object[])ReadField("id");
				st=T[0];
			}

			M=(object[])ReadFieldMaster("id", "rok", "symbol_m", "numer_m", "id_sl_obiekt");
			// Only a returned row whose blokada is true stops the copy, and coalesce turns a null
			// flag into false.
			if(!IsEmpty(M[4])) {
				SqlSetCommand("select coalesce(blokada,false) from sl_obiekt where id=:id");
				SqlAddParameter("id", M[4]);
				SqlOpenQuery();
				BLOK=(object[])ReadSelect();
				if(IsSelect) {
					if(BLOK[0]) {
						ShowM("Obiekt zablokowany \n Nie można dodawać meldunków", "Komunikat", 0, 2);
						return;
					}
				}
			}
			if(!IsEmpty(st)) {
				// The insert skips rows with etap 0, yet the update stamps every listed id with
				// r/s/n.
				s1="\r\n            \t\t\tinsert into ks_meldunki_spec (id_ks_meldunki,zrodlo,rodzaj,etap,\r\n            \t\t\t\t\t\t\t\t\t data,id_mg_magazyny,id_mg_slin,\r\n            \t\t\t\t\t\t\t\t      id_mg_jmiar,id_sl_vat,nazwa,\r\n            \t\t\t\t\t\t\t\t\t ilosc,cena0,wart0,\r\n            \t\t\t\t\t\t\t\t\t zlepr,id_kontr_perso,id_zallelor_slurz)\r\n            \r\n            \t\t\tSELECT   :id_m,zrodlo,rodzaj,etap,\r\n            \t\t\t\t\tdata,id_mg_magazyny,id_mg_slin,\r\n            \t\t\t\t\tid_mg_jmiar,id_sl_vat,nazwa,\r\n            \t\t\t\t\tilosc,cena,wartosc,zlepr,id_kontr_perso,id_zallelor_slurz\r\n            \t\t\t\t\tFROM ks_plan_b WHERE id in ("+st+") and etap<>0; update ks_plan_b set meldunek=:r||'/'||:s||'/'||:n WHERE id in ("+st+"); \r\n                    ";
				SqlSetCommand(s1);
				SqlAddParameterT<long>("id_m",M[0]);
				SqlAddParameter("r",M[1]);
				SqlAddParameter("s",M[2]);
				SqlAddParameter("n",M[3]);
				SqlOpenDml();
				ShowM("Pozycja została przepisana do meldunku", "Budżetowanie", 0, 0);
				// Refreshes this panel's grid and the DR01F counters so the copied rows show.
				name = PanelName();
				GridRefresh(name);
				RefreshCounters("DR01F");
			}
		}

	}
}
