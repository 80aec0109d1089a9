/*
 * Lets the user move F1 settlements to the archive for the module's current calendar month: reads
 * the year and month, stops with a message when RMKalArchiw reports true, asks for confirmation,
 * then runs iksys.roz_przep_arch on the server.
 */
namespace QualaTro.Algor.F1.Finanse
{
    using QualaTro.Algor;

    public class BFF02 : AlgorBase
    {
        public void A00()
        {
            this.SqlSetCommand(" SELECT rok_kal,mc_kal,ksiegi FROM iksys.moduly WHERE modul='F1'", 0);
            this.SqlOpenQuery(0, null);
            // Columns arrive in select order, so TROK[0] is rok_kal (year) and TROK[1] is mc_kal
            // (month).
            this.TROK = (object[])this.ReadSelect(0);
            this.TN = this.RMKalArchiw("F1", this.TROK[0], this.TROK[1]);
            if (!this.TN)
            {
                // MiesiacRok takes month before year, the reverse of the RMKalArchiw call; only a
                // reply of 6 starts the transfer.
                this.k = this.ShowM("Czy chcesz uruchomić przepisanie rozrachunków do archiwum na " + this.MiesiacRok(this.TROK[1], this.TROK[0]), "Komunikat", 4, 1);
                if (this.k == 6)
                {
                    this.SetCursor(2, "Zintegrowany System Zarządzania Eden - przepisanie rozpoczęte", "Proszę czekać", 2);
                    this.ProgressStart();
                    this.SqlSetCommand(" SELECT iksys.roz_przep_arch() ", 0);
                    this.SqlOpenDml();
                    // Cursor and progress are reset only after the server call returns, before the
                    // completion message.
                    this.SetCursor(0, "", "", 0);
                    this.ProgressStop();
                    this.ShowM("Przepisanie rozrachunków do archiwum zakończone", "Komunikat", 0, 0);
                }
            }
            else
            {
                this.ShowM("W miesiącu archiwalnym nie można przepisać rozrachunków do archiwum", "Komunikat", 0, 2);
            }
        }
    }
}
