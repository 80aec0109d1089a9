/*
 * Refreshes the KS44 grid whenever handler A00 is called, and does nothing else.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class KS44 : AlgorBase
	{
		public void A00()
		{
			GridRefresh("KS44");
		}
	}
}
