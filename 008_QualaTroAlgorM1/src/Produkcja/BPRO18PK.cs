/*
 * Toggles the PRO18_nrkarty value on the PRO18 toolstrip from numer_karty, then runs PRO18_nrkarty
 * with 3; it stops with a message when rows in PRO18L are selected.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
	public class BPRO18PK : AlgorBase
	{
		public void A00()
		{
			st = GridSelRow("PRO18L");
			if (!IsEmpty(st))
			{
				ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja");
				return;
			}

			T = ReadField("numer_karty");
			var TT2 = GetToolStripValue("PRO18", "PRO18_nrkarty");
			// This works as a toggle: if the toolstrip already holds a value, or numer_karty is
			// empty, the value is cleared.
			if (!IsEmpty(T[0]) && IsEmpty(TT2))
			{
				TT2 = T[0];
				SetToolStripValue("PRO18", "PRO18_nrkarty", TT2);
			}
			else
				SetToolStripValue("PRO18", "PRO18_nrkarty", "");

			RunAlgor("PRO18_nrkarty", 3);
			return;
		}

	}
}
