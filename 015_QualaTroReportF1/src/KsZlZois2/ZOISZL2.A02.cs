/*
 * Prints every row of the KONRM table with template p02, framed by blank p03 lines. When druk_naz
 * is set, it also prints a p04 heading taken from K2 for the first row's column 15: before the
 * first row when zest_zb is set, otherwise after the last row. Each row stores columns 13 and 14
 * and the template name before A10 runs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois2
{
    public partial class ZOISZL2 : ReportBase
    {
        public void A02()
        {
            LineMove(-1, "p03");
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "");
            r = DTVCount("KONRM");
            // Rows are indexed from 1 to r inclusive.
            for (int i = 1; i <= r; i++)
            {
                KeyV = DTVReadKeyV("KONRM", i);
                t = DTVTabl("KONRM", KeyV);
                // Only the first row keeps column 15, so later rows print it blank.
                if (i > 1) t[15] = "";
                if (zest_zb)
                {
                    if (i == 1 && druk_naz)
                    {
                        t[16] = DTVRead("K2", t[15], 3);
                        DruP("p04", "____" + t[16], "", "", "", "", "", "", "", "", "", "", "", "");
                        LineMove(-1, 1);
                    }
                    DruP("p02", t[15], t[16], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14]); wn = t[13]; ma = t[14]; px = "p02";
                    A10();
                }
                else
                {
                    DruP("p02", t[15], t[16], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14]); wn = t[13]; ma = t[14]; px = "p02";
                    A10();
                    if (i == r && druk_naz)
                    {
                        if (fl_pers) LineMove(-1, "p04");
                        // By the last row, column 15 has been blanked, so the key is re-read from
                        // row 1 of KONRM.
                        t[16] = DTVRead("K2", DTVTabl("KONRM", DTVReadKeyV("KONRM", 1))[15], 3);
                        DruP("p04", "____" + t[16], "", "", "", "", "", "", "", "", "", "", "", "");
                    }
                }
            }
            // The table is removed only after the loop, because the last-row heading still reads
            // row 1.
            DTVRemove("KONRM");
            LineMove(-1, "p03"); DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "");
        }
    }
}
