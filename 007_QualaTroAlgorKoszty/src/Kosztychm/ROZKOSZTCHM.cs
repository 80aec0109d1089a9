/*
 * Checks the chosen period against an archive test, showing a message and stopping if it fails,
 * and otherwise seeds a document date and starts the algorithm.
 */
namespace QualaTro.Algor.Koszty.Kosztychm
{
    using QualaTro.Algor;


    public partial class ROZKOSZTCHM : ReportBase
    {
        object c0;

        dynamic sel_mw;

        dynamic y5;

        dynamic y7;

        public void A00()
        {
            this._rok = this.ToInt(this.rokKal);
            this._mc = this.ToInt(this.mcKal);
            this._r = this.ToInt(this.rok);
            this._m = this.ToInt(this.mc);
            // The archive test takes the period year and month from rok and mc, not the calendar
            // ones.
            this.TN = this.RMArchiw("F1", this._r, this._m);
            if (this.TN)
            {
                this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }

            this.aaa = this.id_users_mc;
            this.d_ksi = this.Data();
            // This runs before RunAlgor, so the date is already set when the algorithm starts.
            this.ZSINIT("d_dowodu", this.d_ksi);
            this.RunAlgor(this.ToInt(this.r));
        }
    }
}
