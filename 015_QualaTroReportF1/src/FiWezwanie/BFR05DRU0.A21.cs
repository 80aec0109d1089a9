/*
 * Handles one row of t1 per call and groups rows by a key cut from t1[12]. When the key changes,
 * it starts a new group: it resets lp and both totals, takes Kont and dzien from the row, and
 * advances the counters. It then fills the address fields and adds the row's amounts.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.FiWezwanie
{
  public partial class BFR05DRU0 : ReportBase
  {
    public void A21()
    {
      // The key is 45 characters for sort_com 1 and 55 for 2 or 3; any other value leaves the
      // previous key in place.
      if (this.sort_com == 1)
        this.kontr_new = this.Substring(this.t1[12], 0, 45);
      if (this.sort_com == 2)
        this.kontr_new = this.Substring(this.t1[12], 0, 55);
      if (this.sort_com == 3)
        this.kontr_new = this.Substring(this.t1[12], 0, 55);
      this.c = (object) ",";
      if ((this.kontr_new != this.kontr_old))
      {
        this.kontr_old = this.kontr_new;
        this.lp = (object) 0;
        this.kw_fak = (object) new Decimal();
        this.kw_ods = (object) new Decimal();
        this.Kont = this.t1[1];
        this.dzien = this.t1[16];
        // c_kontr is read before the increment, so a counter of 3 gives "3" and leaves lp_kontr at
        // 4.
        this.c_kontr = this.ToString(this.lp_kontr);
        this.b = (object) false;
        this.lp_kontr = this.lp_kontr + 1;
        this.LineMove(2, 1);
        this.nr_noty = this.nr_noty + 1;
      }
      // Kont is only replaced when a group starts, so these fields come from the group's first
      // row.
      this.nazwa_kon = this.Kont[0] + " " + this.Kont[1];
      this.ulica_kon = this.Kont[5];
      this.kod_kon = this.Kont[3] + " " + this.Kont[4];
      this.nr_kontr = this.Kont[6];
      this.nr_wez = this.t1[14];
      // These totals build up over the whole group until the next key change resets them.
      this.kw_fak = this.kw_fak + this.t1[6];
      this.kw_ods = this.kw_ods + this.t1[8];
    }
  }
}
