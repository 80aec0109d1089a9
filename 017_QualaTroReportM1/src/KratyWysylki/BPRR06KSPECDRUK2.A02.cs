/*
 * Prints the totals row of a report and, when signatures are enabled, a signature block beneath
 * it. A02 writes the "p02" row with a translated label and values from t2, then reads the shared
 * vertical position y and starts a new page if y is past 250. It then draws the received-by and
 * received-date lines, the value t[7], and captions under the dotted lines at x 75 and 190. Each
 * caption comes from a LANG text and is skipped when that text is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2 : ReportBase
    {
        public void A02()
        {
            // The last value is derived rather than read: t2[3] plus t2[4], so 5 and 2 give 7.
            DruP("p02", "", DTVRead("LANG", "t_suma", 3), t2[2], t2[3], t2[3] + t2[4]);
        
            if(ToBool(  podpisy ))
            {
                this.y = GetPosY();
		   	
		   	
                // y is read again after NowaStrona because the position changes on the new page.
                if (y > 250)
                {
                    NowaStrona();
                    y = GetPosY();
                }
                this.y += 20;

                Draw("STR", DTVRead("LANG", "t_odebral", 3) + " ..................................", "Verdana", 8, 0, 0, 0, 0, 75, y, 0, 1);
                Draw("STR", DTVRead("LANG", "t_odebral_dnia", 3) + " ...........................", "Verdana", 8, 0, 0, 0, 0, 140, y, 0, 1);
                // Drawn 2 units above the line, so it sits over the dotted area.
                Draw("STR", t[7], "Verdana", 9, 0, 0, 0, 0, 115, this.y - 2, 0);
			
               this.y += 10;
                Draw("STR", "..................................", "Verdana", 8, 0, 0, 0, 0, 75, y, 0, 1);
               
                if (!IsEmpty(DTVRead("LANG", "t_odebral_podpis", 3)))
                {
                    // The caption's x is the line's x, minus half the dotted-line width, minus
                    // half the caption width; with widths 30 and 20 that gives 75 - 15 - 10 = 50.
                    double x = 75d - ToInt(LengthText("..................................", "Verdana", 8, 0)) / 2d;
                    this.x = x - ToInt(LengthText(DTVRead("LANG", "t_odebral_podpis", 3), "Verdana", 8, 0)) / 2d;
                    Draw("STR", DTVRead("LANG", "t_odebral_podpis", 3), "Verdana", 8, 0, 0, 0, 0, this.x, this.y + 4	, 0);
                }
           
                Draw("STR", "..........................................", "Verdana", 8, 0, 0, 0, 0, 190, y, 0, 1);
                if (!IsEmpty(DTVRead("LANG", "t_sporzadzil_1", 3)))
                {
                    double x = 190d - ToInt(LengthText("........................................", "Verdana", 8, 0)) / 2d;
                    this.x = x - ToInt(LengthText(DTVRead("LANG", "t_sporzadzil_1", 3), "Verdana", 8, 0)) / 2d;
                    Draw("STR", DTVRead("LANG", "t_sporzadzil_1", 3), "Verdana", 8, 0, 0, 0, 0, this.x, this.y + 4	, 0);
                }

                 if (!IsEmpty(DTVRead("LANG", "t_sporzadzil_2", 3)))
                {
                    double x = 190d - ToInt(LengthText("........................................", "Verdana", 8, 0)) / 2d;
                    this.x = x - ToInt(LengthText(DTVRead("LANG", "t_sporzadzil_2", 3), "Verdana", 8, 0)) / 2d;
                    // The second caption goes 9 units below the line, 5 lower than the first, so
                    // both captions can show.
                    Draw("STR", DTVRead("LANG", "t_sporzadzil_2", 3), "Verdana", 8, 0, 0, 0, 0, this.x, this.y + 9	, 0);
                }

            }

        }
    }
}
