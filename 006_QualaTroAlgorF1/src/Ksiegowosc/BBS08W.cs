/*
 * Asks whether to load new deposits, lets the user pick an XML file for ReadSumyDep, then runs the
 * database function ks_bank_depozyty, shows its first returned value and refreshes grid BS08.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BBS08W : AlgorBase
	{
		public void A00()
		{
			string text = "";
			base.k = base.ShowM("Czy doczytać nowe depozyty do listy ?", "Komunikat", 4, 1);
			// Continues only when ShowM returns 6, the value of DialogResult.Yes.
			if (base.k == 6)
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "Plik  xml (*.xml)|*.xml";
				// Cancelling the dialog ends here, before ReadSumyDep or the database call run.
				if (openFileDialog.ShowDialog() != DialogResult.OK)
				{
					base.ShowM("Brak wybranego pliku do importu.", "Komunikat", 0, 2);
					return;
				}
				text = openFileDialog.FileName;
				base.ReadSumyDep(text);
				base.SqlSetCommand(" SELECT public.ks_bank_depozyty()", 0);
				base.SqlOpenQuery(0, null);
				this.T = (object[])base.ReadSelect(0);
				this.ShowM(this.T[0], "Komunikat", 0, 0);
				base.GridRefresh("BS08");
			}
		}
	}
}
