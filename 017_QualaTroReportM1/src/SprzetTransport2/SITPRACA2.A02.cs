/*
 * Emits a "p02" row with the accumulated s_net1 total, then zeroes that total.
 */
namespace QualaTro.Report.M1.SprzetTransport2 {
    using QualaTro.Algor;
    
    
    public partial class SITPRACA2 : ReportBase {
        
        private dynamic n_grupa;
        private dynamic n_nip;
        
        public void A02() { //Suma dzien
            DruP("p02", n_grupa, "", "", n_nip, n_sit, "", "", "", "", "", s_net1, "", n_konto);
            // Zeroing after printing makes the next accumulation start from nothing.
            s_net1 = 0M;
        }
    }
}
