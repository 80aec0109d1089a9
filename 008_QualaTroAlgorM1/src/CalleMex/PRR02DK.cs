/*
 * Reloads the grid named PRR02DK whenever A31 runs, through the refresh helper inherited from
 * AlgorBase; the class keeps no state of its own.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02DK : AlgorBase {
        public void A31() {
            // The grid is found by this literal, which matches the class name but is not taken
            // from it.
            GridRefresh("PRR02DK");
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
