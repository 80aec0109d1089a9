/*
 * A07 calls ReloadComboData for SR01DODWZ_id_mg_dowody, then RunAlgor with SR01DODWZA and 1.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01DODWZ_id_mg_magazyny : AlgorBase
	{
		public void A07()
		{
			ReloadComboData("SR01DODWZ_id_mg_dowody");
			RunAlgor("SR01DODWZA", 1);
		}
	}
}
