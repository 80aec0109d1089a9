/*
 * Draws a boxed summary panel of ledger totals: A00 lays out fonts, colours, four horizontal
 * rules, three row labels, four column headers and a record-count label. A15 sets the same fonts
 * and colours, runs one aggregate query through ViewerSum and writes the count plus three rows of
 * figures into the cells. Each row gets its two raw sums and a balance that is split by sign into
 * one of the two balance columns. A13 only calls RefreshCounters. Values are placed by fixed pixel
 * coordinates, so moving anything in A00 means moving the matching coordinates in A15.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc {
    using System.Drawing.Printing;

    using System.Windows.Forms;
    
    
    using QualaTro.Algor;
    
    /// <summary>
    /// KP01
    ///</summary>
    public class KP01 : AlgorBase
    {
        
        /// <summary>
        /// Rules at y 60, 90, 120 and 150 frame three rows whose labels sit at y 70, 100 and 130.
        /// Headers at x 170, 320, 500 and 650 stand just left of where A15 draws the figures.
        /// </summary>
        public void A00()
        {
            this.font = this.Tabl(new object[] {
                    "Verdana",
                    12,
                    0});
            this.font1 = this.Tabl(new object[] {
                    "Courier New",
                    10,
                    0});
            this.font2 = this.Tabl(new object[] {
                    "Verdana",
                    10,
                    0});
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";
            this.DrawLine(this.color1, 2, 10, 60, 800, 60);
            this.DrawLine(this.color1, 2, 10, 90, 800, 90);
            this.DrawLine(this.color1, 2, 10, 120, 800, 120);
            this.DrawLine(this.color1, 2, 10, 150, 800, 150);
            this.DrawString("PLN", "font1", this.color, 10, 70);
            this.DrawString("$$", "font1", this.color, 10, 100);
            this.DrawString("PLN PB", "font1", this.color, 10, 130);
            this.DrawString("Wn", "font1", this.color, 170, 40);
            this.DrawString("Ma", "font1", this.color, 320, 40);
            this.DrawString("SW", "font1", this.color, 500, 40);
            this.DrawString("SM", "font1", this.color, 650, 40);
            this.DrawString("Ilość rekordów:", "font1", this.color, 850, 80);
        }
        
        public void A13()
        {
            this.RefreshCounters();
        }
        
        /// <summary>
        /// Repeats the font and colour setup from A00, so A15 does not rely on A00 having run
        /// first.
        /// </summary>
        public void A15()
        {
            this.font = this.Tabl(new object[] {
                    "Verdana",
                    12,
                    0});
            this.font1 = this.Tabl(new object[] {
                    "Courier New",
                    10,
                    0});
            this.font2 = this.Tabl(new object[] {
                    "Verdana",
                    10,
                    0});
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";
            // Selects seven columns in a fixed order: the row count, then three pairs. Only rows
            // whose sd is not 'BO' count. Within each pair, opera 1 adds to the first sum and 3
            // subtracts from it, and opera 2 adds to the second and 4 subtracts from it. The first
            // two pairs take rows with poza_bil false, using kwota and then kwotaw. The last pair
            // takes poza_bil true with kwota. Any other opera adds 0.
            this.sumy = @"COUNT(1),
            		sum(
            			case when poza_bil=false and opera=1 and sd<>'BO' then kwota
            		    	when poza_bil=false and opera=3 and sd<>'BO' then -kwota
                    		else 0 end) as wn,
            	 	sum(
            			case when poza_bil=false and opera=2 and sd<>'BO' then kwota
            			when poza_bil=false and  opera=4 and sd<>'BO' then -kwota
            			else 0 end) as ma,
            		sum(
            			case when poza_bil=false and  opera=1 and sd<>'BO' then kwotaw
            		    	when poza_bil=false and  opera=3 and sd<>'BO' then -kwotaw
                    		else 0 end) as wnw,
            	 	sum(
            			case when poza_bil=false and  opera=2 and sd<>'BO' then kwotaw
            			when poza_bil=false and opera=4 and sd<>'BO' then -kwotaw
            			else 0 end) as maw,
            		sum(
            			case when poza_bil=true and opera=1 and sd<>'BO' then kwota
            		    	when poza_bil=true and opera=3 and sd<>'BO' then -kwota
                    		else 0 end) as wn,
            	 	sum(
            			case when poza_bil=true and opera=2 and sd<>'BO' then kwota
            			when poza_bil=true and  opera=4 and sd<>'BO' then -kwota
            			else 0 end) as ma
            		";
            dynamic viewer = this.ViewerSum(this.sumy);
            // Seven entries, one zero per selected column in the same order: an integer count and
            // six decimals.
            this.SumyC = this.Tabl(new object[] {
                    0,
                    0m,
                    0m,
                    0m,
                    0m,
                    0m,
                    0m});
            this.Sumy2 = this.CoalesceT(viewer, this.SumyC);
            // The record count goes under the label that A00 drew at x 850.
            this.DrawString(this.ToString(this.Sumy2[0]), "font1", this.color, 860, 100);
            // Results are read by position, so indexes 1 to 6 must follow the column order in the
            // query.
            this.wn = this.Sumy2[1];
            this.ma = this.Sumy2[2];
            this.wnw = this.Sumy2[3];
            this.maw = this.Sumy2[4];
            this.wnpb = this.Sumy2[5];
            this.mapb = this.Sumy2[6];
            // Each balance is the first sum minus the second. Example: wn 150 and ma 200 give s =
            // -50, so saldo_wn is 0 and saldo_ma is 50. If s is 0, both are 0.
            this.s = (this.wn - this.ma);
            this.sw = (this.wnw - this.maw);
            this.spb = (this.wnpb - this.mapb);
            this.saldo_wn = ((this.s > 0) ? (this.s) : (0));
            this.saldo_ma = ((this.s < 0) ? (-this.s) : (0));
            this.saldo_wnw = ((this.sw > 0) ? (this.sw) : (0));
            this.saldo_maw = ((this.sw < 0) ? (-this.sw) : (0));
            this.saldo_wnpb = ((this.spb > 0) ? (this.spb) : (0));
            this.saldo_mapb = ((this.spb < 0) ? (-this.spb) : (0));
            // Three sections are used: positive values, negative values, and zero, which prints as
            // 0.00. The balances are never negative, but the raw sums can be.
            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            // Each row of four cells lines up with the labels A00 drew at y 70, 100 and 130.
            this.DrawString(this.Format(this.wn, this.f), "font1", this.color, 210, 70, 1);
            this.DrawString(this.Format(this.ma, this.f), "font1", this.color, 360, 70, 1);
            this.DrawString(this.Format(this.saldo_wn, this.f), "font1", this.color, 540, 70, 1);
            this.DrawString(this.Format(this.saldo_ma, this.f), "font1", this.color, 690, 70, 1);
            this.DrawString(this.Format(this.wnw, this.f), "font1", this.color, 210, 100, 1);
            this.DrawString(this.Format(this.maw, this.f), "font1", this.color, 360, 100, 1);
            this.DrawString(this.Format(this.saldo_wnw, this.f), "font1", this.color, 540, 100, 1);
            this.DrawString(this.Format(this.saldo_maw, this.f), "font1", this.color, 690, 100, 1);
            this.DrawString(this.Format(this.wnpb, this.f), "font1", this.color, 210, 130, 1);
            this.DrawString(this.Format(this.mapb, this.f), "font1", this.color, 360, 130, 1);
            this.DrawString(this.Format(this.saldo_wnpb, this.f), "font1", this.color, 540, 130, 1);
            this.DrawString(this.Format(this.saldo_mapb, this.f), "font1", this.color, 690, 130, 1);
        }
    }
}
