/*
 * After confirmation, sends the selected grid rows, or else the current record's id, to the
 * database function kadry.dopisz_ezla, shows any message it returns, then refreshes two grids.
 */
namespace QualaTro.Algor.P1.Kadry {
    public class HF06DOP : AlgorBase {

        public void A00() {
            il = RecCount();
            if (il > 0) {
                T = ReadField(new string[] { "id" });
                st = GridSelRow();
                // With nothing selected in the grid, the current record's id is used.
                if (IsEmpty(st)) {
                    st = ToString(T[0]);
                }

                y = ShowM("Czy chcesz dopisać zaznaczone nieobecności z E-ZLA", "Kadry", 4, 1);
                if (y == 6) {
                    SqlSetCommand(" SELECT kadry.dopisz_ezla(:_st::text) ", 0);
                    SqlAddParameterT<string>("_st", st);
                    SqlOpenQuery(0, null);
                    KOM = ReadSelect(0);
                    // Only a non-empty first result column is shown as a message.
                    if (KOM[0] != "") {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    GridRefresh("HF06");
                    GridRefresh("HR11N1");
                }
            }
        }
    }
}
