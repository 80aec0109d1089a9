/*
 * Declares the parameterless UMSATZ constructor for this partial class deriving from AlgorBase.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpUmsatz
{
    public partial class UMSATZ : AlgorBase
    {
        /// <summary>
        /// The body is empty, so only the implicit base constructor runs.
        /// </summary>
        public UMSATZ()
        {


        }
    }

}
