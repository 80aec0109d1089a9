/*
 * Reloads the PRR02KL grid when A32 runs, through the inherited AlgorBase helper. The class has no
 * fields and no other methods.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02KL : AlgorBase {
        public void A32() {
            // The grid is chosen by this literal name, which must match the grid's registered
            // name.
            GridRefresh("PRR02KL");
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
