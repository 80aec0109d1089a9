/*
 * Closes a report section: prints the totals row and clears the running counters. When podpisy is
 * set, it also draws a signature block whose captions come from the LANG2 dictionary. It then
 * calls A40 with naglowek2 raised for that call only.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK4 : ReportBase
    {
        public void A02()
        {
            // The last column adds t2[3] and t2[4], so this row has to be printed before t2 is
            // zeroed.
            DruP("p02", "", DTVRead("LANG2", "t_suma", 3), t2[2], t2[3], t2[3] + t2[4]);
            // lp and t2 are reset only after the totals row has read them.
            lp = 0;
            t2 = SqlZerujT(t2);
            if (ToBool(podpisy))
            {
                y = GetPosY();
                // Past 250 the block moves to a new page and Y is read again, so the block stays
                // on one page.
                if (y > 250)
                {
                    NowaStrona();
                    y = GetPosY();
                }

                y = y + 20;
                Draw("STR", DTVRead("LANG2", "t_odebral", 3) + " ..................................", "Verdana", 8, 0, 0, 0, 0, 75, y, 0, 1);
                Draw("STR", DTVRead("LANG2", "t_odebral_dnia", 3) + " ...........................", "Verdana", 8, 0, 0, 0, 0, 140, y, 0, 1);
                Draw("STR", t[9], "Verdana", 9, 0, 0, 0, 0, 115, y - 2, 0);
                y = y + 10;
                Draw("STR", "..................................", "Verdana", 8, 0, 0, 0, 0, 75, y, 0, 1);
                if (!IsEmpty(DTVRead("LANG2", "t_odebral_podpis", 3)))
                {
                    // Caption x is 75 minus half the dotted line's width minus half the caption's
                    // width. For example, widths 30 and 12 give 75-15-6=54.
                    x = 75d - ToInt(LengthText("..................................", "Verdana", 8, 0)) / 2d - ToInt(LengthText(DTVRead("LANG2", "t_odebral_podpis", 3), "Verdana", 8, 0)) / 2d;
                    Draw("STR", DTVRead("LANG2", "t_odebral_podpis", 3), "Verdana", 8, 0, 0, 0, 0, x, y + 4, 0);
                }

                Draw("STR", "..........................................", "Verdana", 8, 0, 0, 0, 0, 190, y, 0, 1);
                if (!IsEmpty(DTVRead("LANG2", "t_sporzadzil_1", 3)))
                {
                    x = 190d - ToInt(LengthText("........................................", "Verdana", 8, 0)) / 2d - ToInt(LengthText(DTVRead("LANG2", "t_sporzadzil_1", 3), "Verdana", 8, 0)) / 2d;
                    Draw("STR", DTVRead("LANG2", "t_sporzadzil_1", 3), "Verdana", 8, 0, 0, 0, 0, x, y + 4, 0);
                }

                if (!IsEmpty(DTVRead("LANG2", "t_sporzadzil_2", 3)))
                {
                    x = 190d - ToInt(LengthText("........................................", "Verdana", 8, 0)) / 2d - ToInt(LengthText(DTVRead("LANG2", "t_sporzadzil_2", 3), "Verdana", 8, 0)) / 2d;
                    // This caption is drawn five units below the first, at y+9, so the two stack
                    // under the same line.
                    Draw("STR", DTVRead("LANG2", "t_sporzadzil_2", 3), "Verdana", 8, 0, 0, 0, 0, x, y + 9, 0);
                }
            }

            naglowek1 = false;
            // naglowek2 stays true only while A40 runs and is cleared right after.
            naglowek2 = true;
            A40();
            naglowek2 = false;
        }
    }
}
