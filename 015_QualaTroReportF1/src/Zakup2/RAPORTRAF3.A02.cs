/*
 * Stores a Tabl result in tp, then calls DTVDru with the string "tp".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup2
{
	public partial class RAPORTRAF3 : ReportBase
	{
		public void A02()
		{
			tp = Tabl(-1, -1, -1, -1, -1, -1, -1, 1, 2, -1, 3, 4);
			DTVDru("VATKONTR", "p02", "tp");
		}
	}
}
