/*
 * Writes a p02 total line through DruP: an A call prints a row from t2 and carries columns 7 and 8
 * forward; a B call adds them to its own row, then resets.
 */
namespace QualaTro.Report.M1.MgStrefa {
    using QualaTro.Algor;
    
    
    public partial class MGSTREFAAB : ReportBase {
        
        public void A02() {
            if (typ == "A") {
                DruP("p02", "Razem", t2[5], "", (t2[7]+t2[9]), (t2[8]+t2[9]));
                // Saved before t2 is replaced, because the next B call adds them.
                p1 = t2[7];
                p2 = t2[8];
                t2 = SqlZerujT(t2);
            }
            if (typ == "B") {
                DruP("p02", "Łącznie", "", "", (p1+t2[7]+t2[9]), (p2+t2[8]+t2[9]));
                t2 = SqlZerujT(t2);
                // Zeroing p1 and p2 keeps values from an earlier A call out of the next B total.
                p1 = 0;
                p2 = 0;
            }
        }
    }
}
