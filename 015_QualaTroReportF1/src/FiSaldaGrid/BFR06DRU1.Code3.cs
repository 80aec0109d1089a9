using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {
        public void A31()
        {
            this.kontr_new = Substring(((dynamic)(this.t1))[13], 0, 45);
            this.c = ",";
            // Rows must arrive grouped by partner; a partner reappearing later starts a new group
            // with zeroed totals.
            if (((dynamic)this.kontr_new) != this.kontr_old)
            {
                this.kontr_old = this.kontr_new;
                this.lp = 0;
                this.kw_nal = 0m;
                this.kw_zob = 0m;
                this.Kont = ((dynamic)this.t1)[1];
                this.dzien = ((dynamic)this.t1)[16];
                // Read before lp_kontr is incremented, so it holds the pre-increment count.
                this.c_kontr = ToString((dynamic)this.lp_kontr);
                this.b = false;
                this.lp_kontr = ((dynamic)this.lp_kontr) + 1;
                this.LineMove(2, 1);
                this.nr_noty = ((dynamic)this.nr_noty) + 1;
            }
            // Kont keeps the first row's partner details for the whole group.
            this.nazwa_kon = ((dynamic)this.Kont)[0] + " " + ((dynamic)this.Kont)[1];
            this.ulica_kon = ((dynamic)this.Kont)[5];
            this.kod_kon = ((dynamic)this.Kont)[3] + " " + ((dynamic)this.Kont)[4];
            this.nr_kontr = ((dynamic)this.Kont)[6];
            this.nr_wez = ((dynamic)this.t1)[14];
            this.kw_nal = ((dynamic)this.kw_nal) + ((dynamic)this.t1)[7];
            this.kw_zob = ((dynamic)this.kw_zob) + ((dynamic)this.t1)[8];
        }
    }
}
