/*
 * Relabels the cena column from the netto_brutto flag of the register chosen in the OCR01 toolbar;
 * A00 just calls A03, and A07, A09 and A33 do nothing.
 */
using System.CodeDom;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
	public class OCR01OPOZ : AlgorBase
	{
		public void A00()
		{
			A03();
		}

		public void A03()
		{
			this.rej = base.GetToolStripValue("OCR01", "OCR01_id_oc_rejestry");
			this.SqlSetCommand(" SELECT netto_brutto FROM ocynk.oc_rejestry WHERE id = :_id_oc_rejestry", 0);
			this.SqlAddParameterT<long>("_id_oc_rejestry", this.rej);
			this.SqlOpenQuery(0, null);
			this.NB = base.ReadSelect(0);
			// Only "N" gives the net label; any other value falls through to the gross label.
			if (NB[0] == "N")
			{
				this.TextColumn("cena", "Cena netto [kg]");
				return;
			}
			this.TextColumn("cena", "Cena brutto [kg]");
		}

		public void A33()
		{
		}

		public void A07()
		{
			return;
		}

		public void A09()
		{
			return;
		}
	}
}
