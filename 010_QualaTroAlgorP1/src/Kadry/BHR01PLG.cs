/*
 * Asks for confirmation, then passes the current record's id, the selected master-grid rows and
 * the panel name to kadry.dokumenty_platnik, shows any returned message, and refreshes the grid.
 */
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry {
    public class BHR01PLG : AlgorBase {
        public void A00() {
            y = ShowM("Czy zduplikować aktualny rekord dla zaznaczonych pracowników", "Kadry", 4, 1);
            if (y == 6) {
                pn = PanelName();
                T = ReadField("id");
                st = GridMasterSelRow();
                // Without a selection, nothing is sent to the database.
                if (IsEmpty(st)) return;
                SqlSetCommand(" SELECT kadry.dokumenty_platnik(:_id::bigint,:_st::text,:_pn::text) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlAddParameterT<string>("_st", st);
                SqlAddParameterT<string>("_pn", pn);
                SqlOpenQuery();
                KOM = ReadSelect();
                // An empty first value means no message box is shown.
                if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);
                GridRefresh(pn);
            }
        }
    }
}
