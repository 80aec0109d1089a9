/*
 * Declares SIMP as a partial subclass of AlgorBase.
 */
namespace QualaTro.Algor.BankRenmeVex.BankImpSimp
{
    public partial class SIMP : AlgorBase
    {
        /// <summary>
        /// Only runs AlgorBase's parameterless constructor.
        /// </summary>
        public SIMP()
        { }
    }
}
