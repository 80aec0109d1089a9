/*
 * Refreshes the AE09A grid, but only when Combo names one of three user-permission combos.
 */
namespace QualaTro.Algor.A1.AvAdministracja
{
	using QualaTro.Algor;

	public class AE09A : AlgorBase
	{
		public void A13()
		{
			if (Combo == "CBUPRAWUSER" || Combo == "CBUPRAWPOZIOM" || Combo == "CBUPRAWDOSTEP")
			{
				GridRefresh("AE09A");
			}
		}
	}
}
