/*
 * Declares a partial class deriving from AlgorBase that holds one private object-typed field.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public partial class PRR01LMZ : AlgorBase
    {
        private object tabela2;
    }
}
