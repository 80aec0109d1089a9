/*
 * Draws a row of three adjacent framed boxes at height 260, each with a small label, the first two
 * also showing a value from TNaglowek.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.ZenriVia {
    using QualaTro.Algor;
    
    
    public partial class BMR06DRU1 : ReportBase {
        
        public void A18() {
            // The boxes start at 10, 70 and 140 with widths 60, 70 and 60, so each one begins
            // where the previous one ends.
            this.x = 260;
            this.Draw("REC", 10, this.x, 60, 30, 0, 0, 0, 1);
            this.Draw("STR", "Podpis pobierającego", "Verdana", 8, 0, 0, 0, 0, 11, (this.x + 1), 0);
            this.Draw("STR", this.TNaglowek[4], "Verdana", 9, 0, 0, 0, 0, 11, (this.x + 25), 0);
            this.Draw("REC", 70, this.x, 70, 30, 0, 0, 0, 1);
            this.Draw("STR", "Uwagi Magazyn", "Verdana", 8, 0, 0, 0, 0, 71, (this.x + 1), 0);
            // TNaglowek needs at least ten entries.
            this.Draw("STR", this.TNaglowek[9], "Verdana", 10, 0, 0, 0, 0, 71, (this.x + 5), 0);
            this.Draw("REC", 140, this.x, 60, 30, 0, 0, 0, 1);
            this.Draw("STR", "Podpis wydającego:", "Verdana", 8, 0, 0, 0, 0, 141, (this.x + 1), 0);
        }
    }
}
