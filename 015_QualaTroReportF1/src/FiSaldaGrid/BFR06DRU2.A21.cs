/*
 * For each row, starts a new group when the first 45 characters of t1[13] change, resetting totals
 * and printing a header, then counts the row.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiSaldaGrid
{
public partial class BFR06DRU2 : ReportBase
  {
    public void A21()
    {
        kontr_new = Substring(t1[13], 0, 45);
        Odbiorca = Tabl( new object[] { "", "", "", "", "", "", "", "", "" } );
        c = ",";
        if (kontr_new != kontr_old)
        {
            kontr_old = kontr_new;
            lp = 0;
            kw_nal = 0m;
            kw_zob = 0m;
            kw_nalw = 0m;
            kw_zobw = 0m;
            Kont = t1[1];
            // Holds lp_kontr before the increment below.
            c_kontr = ToString(lp_kontr);
            b = false;
            dzien = t1[25];
            lp_kontr = lp_kontr + 1;
            LineMove(2, 1);
            DruY("w01", "_" + t1[14], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5], "", "", "", "");
        }
        // After a reset, the group's first row leaves lp at 1.
        lp = lp + 1;
    }
  }
}
