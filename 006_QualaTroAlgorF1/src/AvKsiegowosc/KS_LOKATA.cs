/*
 * A21 may call GridRefresh, and A19 passes four field-name pairs to PanelPrzepiszPole.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class KS_LOKATA : AlgorBase
	{
		public void A21()
		{
			// Only the CBKS_LOKATA combo triggers the call; any other Combo value leaves A21 doing
			// nothing.
			if (Combo == "CBKS_LOKATA")
			{
				GridRefresh("KS_LOKATA");
			}

		}

		public void A19()
		{
			PanelPrzepiszPole("nr_lokaty", "nr_dowodu");
			PanelPrzepiszPole("zlepr", "zlepr");
			PanelPrzepiszPole("id_kontr_perso", "id_kontr_perso");
			PanelPrzepiszPole("konto", "konto_ma");
		}
	}
}
