/*
 * Runs the month-end processing of accounting documents for a chosen year, month and ledger, but
 * only for a month that RMArchiw does not report as archived for "F1". The user must confirm
 * first. Processing refreshes table statistics, then calls three database functions in a fixed
 * order, then refreshes statistics again. The text returned by the middle call is shown to the
 * user if it is not empty.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF01 : AlgorBase
    {
        public void A00()
        {
            r = ToInt(rokKal);
            m = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            _ksiegi = ToInt(ksiegi);
            // The archive check and the SQL calls use rok and mc, while the confirmation prompt
            // shows mcKal and rokKal.
            TN = RMArchiw("F1",_r,_m);
            if (!TN)
            {
                k = ShowM("Czy chcesz uruchomić przetwarzanie na " + MiesiacRok(mcKal, rokKal) + " ?", "Komunikat", 4, 1);
                // Processing runs only when ShowM returns 6; any other answer leaves the database
                // untouched.
                if (k == 6)
                {
                    SetCursor(2, "Zintegrowany System Zarządzania Eden - przetwarzanie rozpoczęte", "Proszę czekać", 2);
                    ProgressStart();
                    SqlSetCommand(" ANALYZE public.ks_dekret");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zsz");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zsz_m");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw_m");
                    SqlOpenDml();
                    // The archive function is called with true before the status call and with
                    // false after it, so the status call runs between the two.
                    SqlSetCommand(" SELECT modulf1.dowody_status_mc_arch(:_rok::int2,:_mc::int2,:_ksiegi::int2, true) ");
                    SqlAddParameter("_rok", _r);
                    SqlAddParameter("_mc", _m);
                    SqlAddParameter("_ksiegi", _ksiegi);
                    SqlOpenDml();
                    SqlSetCommand(" SELECT modulf1.dowody_status_mc(:_rok::int2,:_mc::int2,:_ksiegi::int2) ");
                    SqlAddParameter("_rok", _r);
                    SqlAddParameter("_mc", _m);
                    SqlAddParameter("_ksiegi", _ksiegi);
                    SqlOpenQuery();
                    // The first column of the returned row ends up in KOM[0], which is shown at
                    // the end.
                    KOM = ReadSelect();
                    SqlSetCommand(" SELECT modulf1.dowody_status_mc_arch(:_rok::int2,:_mc::int2,:_ksiegi::int2, false) ");
                    SqlAddParameter("_rok", _r);
                    SqlAddParameter("_mc", _m);
                    SqlAddParameter("_ksiegi", _ksiegi);
                    SqlOpenDml();
                    SetCursor(0);
                    // Only the four ks_zsz tables are analysed again; ks_dekret is not.
                    SqlSetCommand(" ANALYZE public.ks_zsz");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zsz_m");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw_m");
                    SqlOpenDml();
                    ProgressStop();
                    // An empty string means no message is shown.
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 0);
                    }
                }
            }
            else
            {
                ShowM("Miesięcy archiwalnych nie można przetwarzać", "Komunikat", 0, 2);
            }
        }
    }
}
