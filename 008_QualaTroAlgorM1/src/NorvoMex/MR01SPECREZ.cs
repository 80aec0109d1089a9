/*
 * Drives a reservation grid: A01 loads reservations for the current master record through a
 * database function, A10 carries out the selected reservation and refreshes dependent grids and
 * combo lists, A02 calls the function with a null id, and A37 sets the report and printer for
 * printing.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
        public class MR01SPECREZ:AlgorBase
        {
		public void A01() { 
			pn = MasterPanelName ();
			// When the master panel is SR01POZ, the reservation list is keyed by the SR01VELSAVIK id;
			// otherwise it is keyed by the MR01 id.
			if (pn == "SR01POZ") {
				T = (object[])ReadFieldPanel ( new [] {"SR01VELSAVIK", "id"});
			} else {
				T = (object[])ReadFieldPanel ( new [] {"MR01", "id"});
			}
			SqlSetCommand ("select mg.rezerwacje(:_id::bigint)");
			// Only the first element read from the panel is bound, as a long.
			SqlAddParameterT<long> ("_id", (T) [0]);
			SqlOpenDml ();
			GridRefresh ("MR01SPECREZ");
			PanelSetCurrentCell ("MR01SPECREZ", "kodkreskowy");
		}
		public void A02() {
			SqlSetCommand ("select mg.rezerwacje(null::bigint)");
			SqlOpenDml ();
		}
		public void A10() {
			T = (object[])ReadField ( new [] {"id"});
			st=ToString(T[0]);
			// An empty id skips the database call and every refresh.
			if (!IsEmpty(st)) {
				SqlSetCommand ("select mg.rezerwacja_realizuj(:st::text)");
				SqlAddParameterT<string> ("st", st);
				SqlOpenQuery();
				KOM = (object[])ReadSelect ();
				if (KOM [0] != "") {
					ShowM ( KOM [0], "Komunikat", 0, 2);
				}
				pn = MasterPanelName ();
				GridRefresh ("MR01SPEC");
				GridSetComboSelectMyForm("MR01SPEC","id_mg_kpr");
				ReloadComboData ("MR01SPEC_id_mg_kpr");
				// The SR01POZ grid and its combo list are refreshed only when that panel is the
				// current master.
				if (pn == "SR01POZ") {
					GridRefresh ("SR01POZ");
					GridSetComboSelectMyForm("SR01POZ","id_mg_kpr");
					ReloadComboData ("SR01POZ_id_mg_kpr");
				}
				GridRefreshMyForm ("OR02");
				GridRefresh("MR01SPECREZ", T[0]);
			}
		}
		public void A37() {
			raportDruk = "BMR01SPECKK1";
			drukarkaName = "MAGAZYN";
		}
	}
}
