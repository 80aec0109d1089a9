using System;
using System.Dynamic;
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0414 // Field is assigned but its value is never used
namespace QualaTro.Algor.M1.CalleMex {
    using static System.Math;
    public partial class PRR02D : AlgorBase {
    }
}
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0414 // Field is assigned but its value is never used
