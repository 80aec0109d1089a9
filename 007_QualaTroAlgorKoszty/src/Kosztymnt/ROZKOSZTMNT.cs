/*
 * Converts the period fields, refuses to run if RMArchiw reports an archived month, and otherwise
 * sets shared state and runs RunAlgor inside a progress bracket.
 */
namespace QualaTro.Algor.Koszty.Kosztymnt
{
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;

    partial class ROZKOSZTMNT
    {
        public void A00()
        {
            this._rok = ToInt(rokKal);
            this._mc = ToInt(mcKal);
            this._r = this.ToInt(this.rok);
            this._m = this.ToInt(this.mc);
            this.TN = this.RMArchiw("F1", this._r, this._m);
            // TN is cast to bool, so RMArchiw must return a boolean value here.
            if ((bool)this.TN)
            {
                this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
            }
            else
            { 
              
                // The other A methods start with ZSINIT(this.aaa), so aaa has to be assigned
                // before RunAlgor runs.
                this.aaa = this.id_users_mc;
                this.d_ksi = this.Data();
                // Each A method later reuses this document date through ZSINIT.
                this.ZSINIT("d_dowodu", this.d_ksi);
                this.ProgressStart();
                this.RunAlgor(this.ToInt(this.r));
                this.ProgressStop();

            }
        }
    }
}
