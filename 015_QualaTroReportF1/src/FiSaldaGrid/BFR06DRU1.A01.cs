/*
 * Handles one input row at a time, grouping rows by the first 45 characters of column 13. Each new
 * group resets its counters and totals and starts a page before the row is printed. The row's
 * columns 7 and 8 are then added to the group totals.
 */
namespace QualaTro.Report.F1.FiSaldaGrid
{
    using QualaTro.Algor;

    public partial class BFR06DRU1 : ReportBase
    {
        public void A01()
        {
            if (!druk_opis)
                t1[5] = "";

            Odbiorca = Tabl("","","","","","","","","");

            kontr_new = Substring(t1[13], 0, 45);
            // Rows that differ only after character 45 stay in one group.
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_nal = 0.00m;
                kw_zob = 0.00m;
                Kont = t1[1];
                dzien = t1[16];
                d_raportu = dzien;
                c_kontr = ToString(lp_kontr);
                b = true;

                // Only the first group sets the header and footer, and every later group starts a
                // new page.
                if (lp_kontr > 0)
                    NowaStronaF();
                else
                {
                    Header(raportShort, 91);
                    Footer(raportShort, 92);
                }

                PartAdd();
                nr_noty += 1;
                lp_kontr += 1;
                b = false;
            }
            
            lp += 1;

            if (zerowe == false)
                DruY("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8]);

            kw_nal += t1[7];
            kw_zob += t1[8];
        }
    }
}
