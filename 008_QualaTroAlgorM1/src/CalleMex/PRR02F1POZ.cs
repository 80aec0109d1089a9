/*
 * A04, A06 and A11 each read the field rodzaj through ReadFieldMasterMaster into the inherited T.
 * None of them refreshes a grid or checks the value read.
 */
using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public class PRR02F1POZ : AlgorBase {
        public void A04() {
            // Each of the three methods overwrites T, so whichever ran last decides what T holds.
            T = ReadFieldMasterMaster("rodzaj");
        }
        public void A06() {
            T = ReadFieldMasterMaster("rodzaj");
        }
        public void A11() {
            T = ReadFieldMasterMaster("rodzaj");
        }
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
