/*
 * For the current record's year, asks the user to confirm, optionally takes one id, selects the
 * signed PIT1120 declarations with status 301 to 399, requests a test-server receipt for each,
 * then refreshes the grid and reports completion.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.PlPit112011
{
	public class POBPIT112011TEST : AlgorBase
	{
		public void A00()
		{
			this.il = this.RecCount();
			// With no records the method does nothing.
			if (this.il > 0)
			{
				this.tRok = (object[])this.ReadField(new string[]
				{
					"rok"
				});
				this._rok = this.ToInt(this.tRok[0]);
				this.k = this.ShowM("Czy chcesz pobrać urzędowy protokół odbioru z serwera testowego ?", "Płace", 4, 1);
				// Any reply other than 6 ends the method.
				if (this.k != 6)
				{
					return;
				}
				this._id = "";
				this._id = this.MyInputBox("TextBox", "Wprowadź id lub puste ", this._id, "");
				// A "Cancel" result aborts, while an empty input queries every eligible row of the
				// year.
				if (this._id == "Cancel")
				{
					return;
				}
				if (this._id != "")
				{
					this._id_int = this.ToInt(this._id);
					this.SqlSetCommand(" SELECT id FROM pl_pit11_2013 WHERE id=:_id and rok=:_rok AND kod_deklaracji='PIT1120' AND podpis=true AND coalesce(status,0) between 301 and 399 ", 0);
					this.SqlAddParameter("_id", this._id_int);
				}
				else
				{
					this.SqlSetCommand(" SELECT id FROM pl_pit11_2013 WHERE rok=:_rok AND kod_deklaracji='PIT1120' AND podpis=true AND coalesce(status,0) between 301 and 399 ", 0);
				}
				// Bound after both branches because both queries use :_rok.
				this.SqlAddParameter("_rok", this._rok);
				this.SqlOpenQuery(0, null);
				object dato;
				while (this.SqlRead(out dato))
				{
					// Column 0 holds the selected id.
					this.DeklGetUpoTest(((dynamic)dato)[0]);
				}
				this.GridRefresh("PA09B");
				this.ShowM("Pobranie urzędowego protokołu odbioru z serwera testowego zostało zakończone.", "Płace", 0, 0);
			}
		}
	}
}
