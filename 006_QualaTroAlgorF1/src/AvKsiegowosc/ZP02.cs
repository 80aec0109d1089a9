/*
 * Keeps a panel-open flag: A00 sets it, while A02 and A13 clear it.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class ZP02 : AlgorBase
	{
		public bool open_panel_zp02;





		public void A00()
		{
			open_panel_zp02 = true;
		}

		public void A02()
		{
			open_panel_zp02 = false;
		}

		public void A13()
		{
			// Only a change on the CBODDZIALW combo refreshes the ZP02 grid, but the flag is
			// cleared either way.
			if(Combo == "CBODDZIALW") {
				GridRefresh("ZP02");
			}
			open_panel_zp02 = false;
		}
	}
}
