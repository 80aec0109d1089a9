/*
 * Prints one input row t1 as a "p01" detail line and adds its amounts to the group totals. When
 * the group key changes, it first resets the row number and totals, reads the group fields, and
 * then adds the group's part.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU2 : ReportBase
    {
        public void A01()
        {
            // The group key is only the first 45 characters of field 13, so rows that differ after
            // that stay in one group.
            kontr_new = Substring(t1[13], 0, 45);
            Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
            if (kontr_new != kontr_old)
            {
                c = ",";
                kontr_old = kontr_new;
                lp = 0;
                kw_nal = 0m; kw_zob = 0m; kw_nalw = 0m; kw_zobw = 0m;
                Kont = t1[1];
                dzien = t1[26];
                c_kontr = ToString(lp_kontr);
                b = true;

                // lp_kontr counts groups already started, so 0 means the first group, which sets
                // header and footer instead of calling NowaStronaF.
                if (lp_kontr > 0)
                {
                    NowaStronaF();
                }
                else
                { Header(raportShort, 91); Footer(raportShort, 92); }
                PartAdd();
                lp_kontr = lp_kontr + 1;
                b = false;

                wal = t1[24];
            }
            // Rows are numbered from 1 within each group, because lp was reset to 0 above.
            lp = lp + 1;
            DruP("p01"
                , lp
                , t1[2]
                , t1[3]
                , t1[4]
                , t1[5]
                , t1[8]
                , t1[6]
                , t1[17]
                , t1[7]
                , t1[18]
                , t1[20]
                , t1[21]
                , t1[22]
                , t1[23]);
            kw_nal = kw_nal + t1[6];
            kw_zob = kw_zob + t1[7];
            kw_nalw = kw_nalw + t1[17];
            kw_zobw = kw_zobw + t1[18];
        }
    }
}
