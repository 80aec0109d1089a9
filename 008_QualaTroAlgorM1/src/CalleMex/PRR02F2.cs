/*
 * A01 and A31 both only reload the PRR02F2 grid. PRR02F2G and PRR02F2S also reload this same grid
 * by name after their database calls.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02F2 : AlgorBase {
        public void A01() {
            GridRefresh("PRR02F2");
        }
        public void A31() {
            // The refresh is by literal name, so it must stay in step with the names used in
            // PRR02F2G and PRR02F2S.
            GridRefresh("PRR02F2");
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
