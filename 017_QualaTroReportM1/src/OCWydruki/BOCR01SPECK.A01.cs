/*
 * Draws a fixed report block of three framed sections (variable costs, fixed costs and price)
 * through ReportBase's Draw calls, moving the shared y cursor down as it goes. Each section is a
 * frame 195 wide and 30 high, with its title at x 10. Each row inside it has a label at x 100, a
 * figure at x 170 and a unit at x 175. The figures are literal strings, not computed values.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01SPECK : ReportBase
    {
        #region Methods

        public void A01()
        {
            // Each frame is 30 high. The y steps inside a section (5 + 5 + 20) add up to 30, so
            // the next frame starts directly below this one.
            Draw("REC", x0, y, 195, 30, 0, 0, 0, 1);//ramka
            Draw("STR", "Koszty zmienne", "Verdana", 10, 7, 0, 0, 0, 10, y + 1, 0);
            // Rows are 5 apart, and every text is drawn at y + 1 so it sits just inside its row.
            y += 5;
            Draw("STR", "Pobór cynku", "Verdana", 10, 0, 0, 0, 0, 100, y + 1, 0);
            // Figures pass an extra trailing argument of 1 that labels and units do not.
            Draw("STR", "8.10", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);

            Draw("STR", "%", "Verdana", 10, 0, 0, 0, 0, 175, y + 1, 0);
            y += 5;
            Draw("STR", "Koszty zakładowe", "Verdana", 10, 0, 0, 0, 0, 100, y + 1, 0);
            Draw("STR", "8.10", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);

            Draw("STR", "PLN / 100 kg", "Verdana", 10, 0, 0, 0, 0, 175, y + 1, 0);
            y += 20;
            Draw("REC", x0, y, 195, 30, 0, 0, 0, 1);//ramka
            Draw("STR", "Koszty stałe", "Verdana", 10, 7, 0, 0, 0, 10, y + 1, 0);
            y += 5;
            Draw("STR", "Koszty zakładowe", "Verdana", 10, 0, 0, 0, 0, 100, y + 1, 0);
            Draw("STR", "38.66", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);

            Draw("STR", "PLN / 100 kg", "Verdana", 10, 0, 0, 0, 0, 175, y + 1, 0);
            y += 5;
            Draw("STR", "Koszty zarządu i biura", "Verdana", 10, 0, 0, 0, 0, 100, y + 1, 0);
            Draw("STR", "38.66", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);

            Draw("STR", "PLN / 100 kg", "Verdana", 10, 0, 0, 0, 0, 175, y + 1, 0);
            y += 20;
            Draw("REC", x0, y, 195, 30, 0, 0, 0, 1);//ramka
            Draw("STR", "Cena", "Verdana", 10, 7, 0, 0, 0, 10, y + 1, 0);
            y += 5;
            Draw("STR", "Cena minimalna", "Verdana", 10, 0, 0, 0, 0, 100, y + 1, 0);
            Draw("STR", "38.66", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);

            Draw("STR", "PLN / 100 kg", "Verdana", 10, 0, 0, 0, 0, 175, y + 1, 0);
            y += 5;
            Draw("STR", "Zysk", "Verdana", 10, 0, 0, 0, 0, 100, y + 1, 0);
            Draw("STR", "3", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);

            Draw("STR", "%", "Verdana", 10, 0, 0, 0, 0, 175, y + 1, 0);
            y += 5;
            Draw("STR", "Cena kalkulowana", "Verdana", 10, 0, 0, 0, 0, 100, y + 1, 0);
            Draw("STR", "38.66", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);

            Draw("STR", "PLN / 100 kg", "Verdana", 10, 0, 0, 0, 0, 175, y + 1, 0);

            // The price section has three rows, so this closing step is 15 rather than 20, which
            // keeps the section's total at 30.
            y += 15;
            // A frame only 1 high works as a rule under the sections. The final step moves y past
            // it, leaving y 91 below where the method began.
            Draw("REC", x0, y, 195, 1, 0, 0, 0, 1);//ramka
            y += 1;
        }
        #endregion
    }
}
