/*
 * Prepares a report run: A00 defaults datap to today, resets lp, runs step 90 and header 91 of
 * raportShort, then sorts "t" by tables 7 and 130; A91 copies datap to raport_wydruk and runs
 * NAGLOWEKKADR variant 0 or 1.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia {
    using QualaTro.Algor;
    
    
    public partial class ROZUMCZAS : QualaTro.Algor.ReportBase {

        public void A91() {
            // An empty pieczec defaults to true, which selects variant 0.
            if (this.IsEmpty(this.pieczec)) {
                this.pieczec = true;
            }
            this.raport_wydruk = this.datap;
            if (this.pieczec) {
                this.RunAlgor("NAGLOWEKKADR", 0);
            }
            else {
                this.RunAlgor("NAGLOWEKKADR", 1);
            }
            this.LineMove(1, 35);
        }
        
        public void A00() {
            if (this.IsEmpty(this.datap)) {
                this.datap = this.DataNowD();
            }
            this.lp = 0;
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);
            this.TOrder = (this.Tabl(7));
            this.TKumul = (this.Tabl(130));
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
