/*
 * A03 and A04 share tp and the il_kontr counter: A03 builds tp, passes it to DTVDru under "SUM"
 * and counts the call, while A04 either handles "KON" and resets the counter when sortg is "2", or
 * builds its own tp for "OGOLEM".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozCzasowe {
    public partial class STRCZASOWE0 : ReportBase {
        
        public void A03() {
            this.b = true;            
            this.tp = this.Tabl(1, 2, -1, -1, -1, 3, 4, 5, 6, 7, 8, 9, 10);            
            this.DTVDru("SUM", "p13", "tp");
            this.DTVRemove("SUM");            
            // A04 reads this count of A03 calls made since its last reset.
            il_kontr =  il_kontr + 1;
        }

        public void A04() {            
            if (this.sortg == "2") {
                // Runs only after two or more A03 calls; with il_kontr at 1 it skips DTVDru, yet
                // "KON" is still removed.
                if ( il_kontr > 1) {
                    // This branch builds no tp, so it uses the tp left by the latest A03.
                    this.DTVDru("KON", "p13", "tp");
                } 
                this.DTVRemove("KON");                
                // Resetting makes the next group start counting from zero.
                il_kontr = 0;
                return;
            }
            
            this.tp = this.Tabl(-1,1, -1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9);
            this.DTVDru("OGOLEM", "p09", "tp");           
        }
    }
}
