/*
 * Draws a form's closing block of two rows of three boxed signature and return fields, each
 * labelled near its top-left corner, with TNaglowek[4] also printed in the first box. The shared
 * field x holds the current row's vertical position.
 */
namespace QualaTro.Report.M1.ZenriVia {
    using QualaTro.Algor;
    
    
    public partial class PROTSERW : ReportBase {
        
        #region Methods
        
        public void A18() {
            // Columns start at 10, 70 and 140 with widths 60, 70 and 60, so the boxes abut from 10
            // to 200.
            x = 230;
            this.Draw("REC", 10, x, 60, 30, 0, 0, 0, 1);
            this.Draw("STR", "Podpis pobierającego", "Verdana", 8, 0, 0, 0, 0, 11, x + 1, 0);
            // Drawn 25 below the row top, under the label but still inside the 30-high box.
            this.Draw("STR", TNaglowek[4], "Verdana", 9, 0, 0, 0, 0, 11, x + 25, 0);
            this.Draw("REC", 70, x, 70, 30, 0, 0, 0, 1);
            this.Draw("STR", "Podpis wydającego:", "Verdana", 8, 0, 0, 0, 0, 71, x + 1, 0);
            this.Draw("REC", 140, x, 60, 30, 0, 0, 0, 1);
            this.Draw("STR", "Podpis oraz data Zleceniodawcy:", "Verdana", 8, 0, 0, 0, 0, 141, x + 1, 0);
            // Steps down one box height, so the second row starts at 260 directly under the first,
            // and x stays 260 after the method returns.
            x = (x + 30);
            this.Draw("REC", 10, x, 60, 30, 0, 0, 0, 1);
            this.Draw("STR", "Data zwrotu na magazyn:", "Verdana", 8, 0, 0, 0, 0, 11, x + 1, 0);
            this.Draw("REC", 70, x, 70, 30, 0, 0, 0, 1);
            this.Draw("STR", "Zdający:", "Verdana", 8, 0, 0, 0, 0, 71, x + 1, 0);
            this.Draw("REC", 140, x, 60, 30, 0, 0, 0, 1);
            this.Draw("STR", "Osoba przyjmująca zwrot:", "Verdana", 8, 0, 0, 0, 0, 141, x + 1, 0);
        }
        #endregion
    }
}
