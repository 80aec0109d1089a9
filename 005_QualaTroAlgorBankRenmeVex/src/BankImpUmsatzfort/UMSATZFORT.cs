/*
 * Partial class deriving from AlgorBase, adding only a parameterless constructor.
 */
namespace QualaTro.Algor.BankRenmeVex.BankImpUmsatzfort {
    using QualaTro.Algor;
 
    /// <summary>Algorithmen-Klasse UMSATZFORT.</summary>
    public partial class UMSATZFORT: AlgorBase {
        /// <summary>
        /// Empty body, so construction runs only the base constructor.
        /// </summary>
        public UMSATZFORT() {
        }
     }
}
