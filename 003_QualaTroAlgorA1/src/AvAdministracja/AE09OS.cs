/*
 * Refreshes the AE09 grid each time A02 runs, with no condition checked.
 */
namespace QualaTro.Algor.A1.AvAdministracja
{
	using QualaTro.Algor;

	public class AE09OS : AlgorBase
	{
		public void A02()
		{
			GridRefresh("AE09");
		}
	}
}
