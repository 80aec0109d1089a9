/*
 * Empty class deriving from AlgorBase, with only a no-argument constructor.
 */
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSEFAK1A : QualaTro.Algor.AlgorBase
    {
        public BSEFAK1A()
        {
        }
    }
}
