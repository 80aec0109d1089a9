/*
 * Turns any value whose text form is empty into null and passes other values through unchanged.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public partial class BSEFAK1E : AlgorBase
    {
        public object E(object x)
        {
            // The value's own ToString override decides whether it counts as empty.
            return ((dynamic)x).ToString().Equals("") ? null : x;
        }
    }
}
