/*
 * Hands both entry points to algorithm PRR01P_id_kr_szablony_teksty, passing byte 1 from A01 and
 * byte 3 from A03.
 */
namespace QualaTro.Algor.M1.LanraVan {
    using System;
    using System.Windows.Forms;
    
    
    public class PRR02P_id_kr_szablony_teksty : QualaTro.Algor.AlgorBase {
        
        public void A01() {
            RunAlgor(System.Convert.ToString("PRR01P_id_kr_szablony_teksty"), ((byte)(1)));
        }
        
        public void A03() {
            RunAlgor(System.Convert.ToString("PRR01P_id_kr_szablony_teksty"), ((byte)(3)));
        }
    }
}
