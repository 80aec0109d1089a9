/*
 * Sets up MP04 display formatting, refreshes its grid or the MP04R counters, and runs MP04PODZIAL1
 * or MP04SCAL1 when the matching special panel is named.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.NorvoMex
{
	public class MP04 : AlgorBase
	{
		public void A00()
		{
			this.font = Tabl("Verdana", 9, 0);
			this.color = "64;0;64";
			this.maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
			this.tekst = Format(0.0, this.maska);
			this.GridRefresh("MP04");
		}

		public void A03()
		{
			this.RefreshCounters("MP04R");
		}

		public void A13()
		{
			// Any other combo value leaves the grid as it is.
			if (this.Combo == "CBMP04STAN")
			{
				this.GridRefresh("MP04");
			}
		}

		public void A16()
		{
			if (this.SpecPanelName == "MP04PODZIAL1")
			{
				this.RunAlgor("MP04PODZIAL1", 1);
			}
			if (this.SpecPanelName == "MP04SCAL1")
			{
				this.RunAlgor("MP04SCAL1", 1);
			}
		}
	}
}
