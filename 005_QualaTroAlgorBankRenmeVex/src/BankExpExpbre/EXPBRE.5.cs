namespace QualaTro.Algor.BankRenmeVex.BankExpExpbre
{
	using Eden.Algor.BankRenmeVex.BankImpImpbre;
	using Eden.Algor;

	public partial class EXPBRE : AlgorBase
	{
		/// <summary>
		/// Empty body; only the parameterless AlgorBase constructor runs here.
		/// </summary>
		public EXPBRE()
		{
		}
	}
}
