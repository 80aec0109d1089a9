/*
 * Gives the partial INGNEW class, derived from AlgorBase, a parameterless constructor.
 */
namespace QualaTro.Algor.BankRenmeVex.BankImpIngnew
{
	public partial class INGNEW : AlgorBase
	{
		/// <summary>
		/// Empty body, so only field initializers and AlgorBase's parameterless constructor run.
		/// </summary>
		public INGNEW()
		{
		}
	}
}
