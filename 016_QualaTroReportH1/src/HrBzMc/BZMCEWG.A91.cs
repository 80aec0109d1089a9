/*
 * Draws a report header of TFirma entries 0 to 3 and 6, plus a fixed title, all in Verdana, then
 * calls LineMove.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMCEWG : ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 6, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 10, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
            // TFirma entries 4 and 5 are skipped, and this call passes 230 where the four calls
            // above pass 5.
            Draw("STR", TFirma[6], "Verdana", 10, 1, 0, 0, 0, 230, 6, 0);
            Draw("STR", "EWIDENCJA CZASU PRACY", "Verdana", 13, 1, 0, 0, 0, 95, 12, 0);
            LineMove(1, 18);
        }
    }
}
