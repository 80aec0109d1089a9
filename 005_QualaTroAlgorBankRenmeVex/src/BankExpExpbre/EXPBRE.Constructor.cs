/*
 * Gives the partial EXPBRE class an explicit parameterless constructor.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpbre
{

	public partial class EXPBRE : AlgorBase
	{
		/// <summary>
		/// Empty body, so only the implicit AlgorBase() call runs.
		/// </summary>
		public EXPBRE()
		{
		}
	}
}
