/*
 * Declares PKOPLN as a partial class deriving from AlgorBase.
 */
namespace QualaTro.Algor.BankRenmeVex.BankImpPkopln
{
    public partial class PKOPLN : AlgorBase
    {
        /// <summary>
        /// The body is empty, so only the implicit base constructor call runs.
        /// </summary>
        public PKOPLN()
        {
        }
    }
}
