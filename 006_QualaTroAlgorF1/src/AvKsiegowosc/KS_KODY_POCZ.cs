/*
 * A19 hands PanelPrzepiszPole three field-name pairs, using miejscowosc twice, paired with miejsce
 * and poczta.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class KS_KODY_POCZ : AlgorBase
	{
		public void A19()
		{
			PanelPrzepiszPole("miejscowosc", "miejsce");
			PanelPrzepiszPole("miejscowosc", "poczta");
			PanelPrzepiszPole("id_woj", "id_wojew");
		}
	}
}
