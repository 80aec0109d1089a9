/*
 * Prints one row of t1 as a detail line under a group header, starting a new group when the first
 * 45 characters of t1[13] differ from the previous row's, so rows must arrive grouped by that key.
 */
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU2 : ReportBase
    {
        public void A11()
        {
            kontr_new = Substring(t1[13], 0, 45);
            Odbiorca = this.Tabl(new object[] { "", "", "", "", "", "", "", "", "" });
            c = ",";
            // A new key zeroes the row number and the four totals; keys A, A, B give lp 1, 2, then
            // 1 again.
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_nal = 0m;
                kw_zob = 0m;
                kw_nalw = 0m;
                kw_zobw = 0m;
                Kont = t1[1];
                // c_kontr keeps the group count from before the increment below.
                c_kontr = ToString(lp_kontr);
                b = false;
                lp_kontr = lp_kontr + 1;
                this.LineMove(2, 1);
                DruY("k01", "_" + t1[14], Kont[6],
                            Kont[0] + " " + Kont[1] + " "
                            + Kont[4] + " " + Kont[5]);
            };
            lp = lp + 1; // NUMERACJA
            DruP("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[8], t1[6], t1[17], t1[7], t1[18], t1[20], t1[21], t1[22], t1[23]);
            // These totals cover only the current key's rows.
            kw_nal = kw_nal + t1[6]; // SUMOWANIA
            kw_zob = kw_zob + t1[7];
            kw_nalw = kw_nalw + t1[17];
            kw_zobw = kw_zobw + t1[18];
        }
    }
}
