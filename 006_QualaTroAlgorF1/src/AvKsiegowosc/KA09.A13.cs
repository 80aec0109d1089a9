/*
 * Refreshes the grid registered under "KA09" so it shows current data.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Windows;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KA09 : AlgorBase
    {
		public void A13()
        {
            GridRefresh("KA09");
		}
	}
}
