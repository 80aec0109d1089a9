/*
 * Runs the DR01D algorithm and clears its panel flag, or refreshes the DR01DE grid and sets column
 * hiding from view values.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public class DR01D_wersja : AlgorBase
	{
		public void A07()
		{
			RunAlgor("DR01D", 0);
			open_panel_dr01d = false;
		}
	}
	public class DR01DE : AlgorBase
	{
		public void A32()
		{
			GridRefresh("DR01DE");
			TMIHide = (object[])ReadView("mag_e");
			// The first element of the mag_e view sets both columns; null becomes false.
			HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false));
			HideColumn("id_mg_slin", Coalesce(TMIHide[0], false));
			TMIHide = (object[])ReadView("rodz_e");
			HideColumn("rodzaj", Coalesce(TMIHide[0], false));
		}
	}
}
