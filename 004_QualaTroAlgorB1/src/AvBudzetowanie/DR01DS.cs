/*
 * Refreshes the DR01DS grid, then shows or hides three columns according to the first value read
 * from the mag_s and rodz_s views.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
	using QualaTro.Algor;

	public class DR01DS : AlgorBase
	{
		#region ALGOR DR00.2

		public void A32()
		{
			this.GridRefresh("DR01DS");
			this.TMIHide = (object[])this.ReadView("mag_s");
			this.HideColumn("id_mg_magazyny", this.Coalesce((this.TMIHide)[0], false));
			this.HideColumn("id_mg_slin", this.Coalesce((this.TMIHide)[0], false));
			// Overwrites TMIHide, so both mag_s column settings must be applied before this read.
			this.TMIHide = (object[])this.ReadView("rodz_s");
			this.HideColumn("rodzaj", this.Coalesce((this.TMIHide)[0], false));
		}
		#endregion
	}
}
