/*
 * Refreshes the OPL51B grid on this form whenever handler A10 is invoked.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class OPL51B : AlgorBase
	{
		public void A10()
		{
			GridRefreshMyForm("OPL51B");
		}
	}
}
