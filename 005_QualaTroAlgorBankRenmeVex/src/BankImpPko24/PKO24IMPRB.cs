/*
 * Declares an AlgorBase subclass that adds no setup of its own.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpPko24
{
    public partial class PKO24IMPRB: AlgorBase
    {
        /// <summary>
        /// Only the implicit AlgorBase constructor call runs here.
        /// </summary>
        public PKO24IMPRB()
        {
            
        }
    }
}
