/*
 * A01 and A31 both reload the PRR02F1 grid, but A01 first reads the name of the master panel and
 * hides button BPRR02FAF when that master is PRR01P.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02F1 : AlgorBase {
        public void A01() {
            // The master panel name goes into the inherited field mpn, and the comparison below
            // uses that stored value.
            mpn = MasterPanelName();
            // The comparison is exact. Any other master name skips the HideButton call entirely.
            if (mpn== "PRR01P") {
                HideButton("BPRR02FAF", true);
            }
            // The refresh happens on both branches, after the button decision.
            GridRefresh("PRR02F1");
        }
        public void A31() {
            GridRefresh("PRR02F1");
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
