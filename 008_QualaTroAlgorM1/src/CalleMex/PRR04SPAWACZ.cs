/*
 * Configures a screen: A00 sets column and button visibility, defines a font and two colours, then
 * draws green labels and, in blue, the first value read from a view; A35 sets the panel's current
 * cell, and A03 refreshes.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
	public class PRR04SPAWACZ : AlgorBase
	{

		public void A00()
		{
			this.HideColumn("ilosc_ciecie", false);
			this.HideColumn("ilosc_spawanie", false);
			this.HideColumn("ilosc_wypalarka", false);
			this.HideColumn("parametry", true);
			this.HideButton("BPRR04SPAWACZ2", false);
			this.font1 = this.Tabl(new object[3]
			{
				"Courier New",
				20,
				1,
			});
			this.color = "0;125;0";
			this.color1 = "0;0;125";
			this.OS = this.ReadView("PRR04SPAWACZ_OSOBA");
			this.DrawString("Zlecenie:", "font1", this.color, 40, 100);
			this.DrawString("Paczka:", "font1", this.color, 370, 100);
			this.DrawString("Zalogowany:", "font1", this.color, 590, 100);
			// Only element 0 of the view result is shown, so the view must return at least one
			// entry.
			this.DrawString(this.ToString(this.OS[0]), "font1", this.color1, 777, 100);
		}

		public void A35()
		{
			this.PanelSetCurrentCell("PRR04SPAWACZ", "id_proc");
		}

		public void A03()
		{
			this.RefreshPcBox();
		}
	}
}
