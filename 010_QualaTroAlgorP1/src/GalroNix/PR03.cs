/*
 * Runs the PRDZ2 algorithm. A04 checks the PR03_zlepr toolbar value and rejects a lone dot with a
 * message.
 */
using QualaTro.Algor.P1;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.GalroNix
{
	public class PR03 : AlgorBase
	{
		public void A00()
		{
			RunAlgor("PRDZ2",0);
		}
		public void A04()
		{
			combo = GetToolStripValue("PR03","PR03_zlepr");
			x = combo.Length;
			// An empty value passes. Only the exact string "." sets result to false.
			if(x > 0)
			{
				if(combo == ".")
				{
					ShowM("Wybierz właściwie - Pracownik/Zleceniobiorca", "Płace",0, 0);
					result = false;
				}
			}
		}
	}
}
