/*
 * Reads the selected row's id and, if the user confirms, runs a database function on it, shows the
 * first value it returns, then refreshes one counter set and two grids.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
	using QualaTro.Algor;
	using System.Windows.Forms;

	public class BOCR02OP : AlgorBase
	{
		public void A00()
		{
			this.Gr = base.ReadField(new string[]
			{
				"id"
			});
			// Stops silently when no row is selected, so no prompt or query runs.
			if (!this.IsEmpty(this.Gr[0]))
			{
				this.k = base.ShowM("Czy chcesz utworzyć przyjęcie z zaznaczonej oferty ?", "Ocynkownia", 4, 1);
				if (this.k == 6)
				{
					base.SqlSetCommand(" SELECT ocynk.oc_przyjecie_from_oferta2( :_id_oc_oferta :: text); ", 0);
					// The id is bound as a long, and the SQL casts it to text.
					this.SqlAddParameterT<long>("_id_oc_oferta", this.Gr[0]);
					base.SqlOpenQuery(0, null);
					this.KOM = base.ReadSelect(0);
					this.ShowM(this.KOM[0], "Komunikat", 0);
					// Refreshes run only after the query, so they show its result.
					base.RefreshCounters("OCR02");
					base.GridRefresh("OCR02O");
					base.GridRefresh("OCR02OSPEC");
				}
			}
		}

	}
}
