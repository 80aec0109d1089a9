/*
 * For firms CHM and DEM, copies ldekr, sub1 and sub2 read at index PosCP(0) minus one into saved
 * fields, then runs COMBOSUB for any firm.
 */
using System.Data.Odbc;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01POZ : AlgorBase
	{
		public void A05()
		{
			if (idfirm == "CHM" || idfirm == "DEM")
			{
				iRec = PosCP(0);
				// Skipped at zero, so iRec - 1 never goes negative.
				if ((iRec > 0))
				{
					T = ReadCP(0, iRec - 1, "ldekr", "sub1", "sub2");
					SaveField("ldekr", T[0], "sub1", T[1], "sub2", T[2]);
				}
			}
			RunAlgor("COMBOSUB", 3);
		}
	}
}
