/*
 * Runs a currency recalculation for a ledger month after a yes/no prompt, refusing months that the
 * archive check reports as archived. The work happens in the database function
 * modulf1.zsz_update_mc_wal, and the C# side only wraps it. PostgreSQL planner statistics on the
 * ledger tables are refreshed both before and after that call. The year, month and ledger values
 * are converted to ints once and passed as int2 parameters.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF21 : AlgorBase//2104-18-06-12 - przetwarzanie walutowe
    {
        public void A00()
        {
            r = ToInt(rokKal);
            m = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            _ksiegi = ToInt(ksiegi);
            // The archive check uses the converted year and month, and processing can start only
            // when it returns false.
            TN = RMArchiw("F1", _r, _m);
            if (!TN)
            {
                k = ShowM("Czy chcesz uruchomić przetwarzanie walut na " + MiesiacRok(mcKal, rokKal) + " ?", "Komunikat",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (k == 6)
                {
                    SetCursor(2, "Zintegrowany System Zarządzania Eden - przetwarzanie rozpoczęte", "Proszę czekać", 2);
                    ProgressStart();

                    // Each statement is set and then run by SqlOpenDml, so a set command must be
                    // executed before the next one replaces it.
                    SqlSetCommand(" ANALYZE public.ks_dekret");//2019-11-21 analyze wymagany
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zsz");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zsz_m");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw_m");
                    SqlOpenDml();

                    
                    // The parameters are bound by name after the command text, and the casts make
                    // them match the function's int2 signature.
                    SqlSetCommand(" SELECT modulf1.zsz_update_mc_wal(:_rok::int2,:_mc::int2,:_ksiegi::int2) ");
                    SqlAddParameter("_rok", _r);
                    SqlAddParameter("_mc", _m);
                    SqlAddParameter("_ksiegi", _ksiegi);
                    
                    SqlOpenDml();
                    // The cursor is reset as soon as the function returns, before the statistics
                    // are refreshed again.
                    SetCursor(0, "", "", 0);

                    // The same tables except ks_dekret are analyzed again after the update call.
                    SqlSetCommand(" ANALYZE public.ks_zsz");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zsz_m");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw");
                    SqlOpenDml();
                    SqlSetCommand(" ANALYZE public.ks_zszw_m");
                    SqlOpenDml();

                    ProgressStop();
                    ShowM("Przetwarzanie zakończone", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else ShowM("Miesięcy archiwalnych nie można przetwarzać", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }
}
