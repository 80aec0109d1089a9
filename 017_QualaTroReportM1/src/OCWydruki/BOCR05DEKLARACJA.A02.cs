/*
 * Draws the report's closing declaration confirming hot-dip galvanizing to a standard, then date
 * and signature lines, moving the shared y position down between lines.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR05DEKLARACJA : ReportBase
    {
        public void A02()
        {
            y = GetPosY() + 30;
            Draw("STR", "Niniejszym potwierdzamy wykonanie usługi cynkowania ogniowego zgodnie z obowiązującą normą", "Verdana", 10, 0, 0, 0, 0, 10,y+2, 0);
            y += 7;
            // Centres the standard's name on x 105 by subtracting half its measured width, so a
            // width of 40 gives x 85.
            x = 105 - ToInt(LengthText("PN-EN ISO 1461", "Verdana", 12, 1) / 2);
            Draw("STR", "PN-EN ISO 1461", "Verdana", 12, 1, 0, 0, 0, x, y+2, 0);
            y += 7;
            Draw("STR", "Cynkowanie ogniowe spełnia wymagania powyżej wymienionej normy.", "Verdana", 10, 0, 0, 0, 0, 10, y+2, 0);
            y += 30;            
            Draw("STR", "Data ..........................................", "Verdana", 9, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", "Pieczęć i podpis .............................................", "Verdana", 9, 0, 0, 0, 0, 200, y, 0, 1);
        }
    }
}
