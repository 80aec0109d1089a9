/*
 * Handles one row t1, grouping consecutive rows by Substring(t1[13], 0, 45); a changed key resets
 * the group's state, then party fields from Kont are copied and t1[7], t1[8] are summed.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {
        public void A31()
        {
            this.kontr_new = Substring(this.t1[13], 0, 45);
            this.c = ",";
            // On a new key, c_kontr takes lp_kontr before the increment, so the first group gets
            // the starting count.
            if (this.kontr_new != this.kontr_old)
            {
                this.kontr_old = this.kontr_new;
                this.lp = 0;
                this.kw_nal = 0m;
                this.kw_zob = 0m;
                this.Kont = this.t1[1];
                this.dzien = this.t1[16];
                this.c_kontr = ToString(this.lp_kontr);
                this.b = false;
                this.lp_kontr = this.lp_kontr + 1;
                this.LineMove(2, 1);
                this.nr_noty = this.nr_noty + 1;
            }
            // Kont is refreshed only on a key change, so later rows of a group reuse the first
            // row's fields.
            this.nazwa_kon = this.Kont[0] + " " + this.Kont[1];
            this.ulica_kon = this.Kont[5];
            this.kod_kon = this.Kont[3] + " " + this.Kont[4];
            this.nr_kontr = this.Kont[6];
            this.nr_wez = this.t1[14];
            this.kw_nal = this.kw_nal + this.t1[7];
            this.kw_zob = this.kw_zob + this.t1[8];
        }
    }
}
