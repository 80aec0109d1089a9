
/*
 * Gives PKO24IMP, a subclass of AlgorBase, a public parameterless constructor that does no setup
 * of its own.
 */
namespace QualaTro.Algor.BankRenmeVex.BankImpPko24
{
    public partial class PKO24IMP : AlgorBase
    {
        /// <summary>
        /// Only the implicit call to AlgorBase's parameterless constructor runs here.
        /// </summary>
        public PKO24IMP()
        {

        }
    }
}
