/*
 * Keeps a panel-open flag: A00 sets it, A02 clears it, and A13 clears it after refreshing the grid
 * when Combo is CBODDZIALW.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
	//публичный
	public class KP03WODY : AlgorBase
	{
		public bool open_panel_kp03wody;
		public void A00()
		{
			open_panel_kp03wody = true;
		}
		public void A02()
		{
			open_panel_kp03wody = false;
		}
		public void A13()
		{
			if(Combo=="CBODDZIALW")
			{
				GridRefresh("KP03WODY");
			}
			open_panel_kp03wody = false;
		}
	}
}
