/*
 * When the grid holds rows, the user is asked to confirm, and the selected row text, or else the
 * current record's id, is passed to kraty.pa_dopisz_d, after which the PRR04SPEC grid is
 * refreshed.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRRZLECDODX:AlgorBase
    {
        public void A01()
        {
            il = RecCount();
            if (il > 0)
            {
                st = GridSelRow();
                if (IsEmpty(st))   // przez Z pisze
                {
                    // With no selection, only the current record's id is sent.
                    T = ReadField(new[] { "id" });
                    st = ToString(T[0]);
                }
                k = ShowM("Czy chcesz dopisać zaznaczone dodatki do paczki?","Kraty",4, 1);
                if (k == 6)
                {
                    // The value is bound as a text parameter, not built into the SQL.
                    SqlSetCommand(" SELECT kraty.pa_dopisz_d(:_st::text)", 0);
                    SqlAddParameter("_st",st);
                    SqlOpenDml();
                    GridRefresh("PRR04SPEC");
                }
            }
        }
    }
}
