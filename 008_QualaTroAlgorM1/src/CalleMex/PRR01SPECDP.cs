/*
 * Passes the "PRR01SPECDP" string to the inherited GridRefresh when A32 is called.
 */
namespace QualaTro.Algor.M1.CalleMex {
    public class PRR01SPECDP:AlgorBase {
        public PRR01SPECDP() {
        }
        
        public void A32() {
            GridRefresh("PRR01SPECDP");
        }
    }
}
