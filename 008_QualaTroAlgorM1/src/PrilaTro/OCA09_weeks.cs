/*
 * Refreshes the seven grids OCA10A through OCA10G, one after another, in the order of their
 * letters.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.PrilaTro
{
public class OCA09_weeks : AlgorBase
{
   public void A05()
   {
		GridRefresh("OCA10A");
		GridRefresh("OCA10B");
		GridRefresh("OCA10C");
		GridRefresh("OCA10D");
		GridRefresh("OCA10E");
		GridRefresh("OCA10F");
		GridRefresh("OCA10G");
   }

}
}
