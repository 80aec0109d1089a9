/*
 * A01 refreshes the OPL80T grid, and A02 refreshes the master panel's grid for the current master
 * record's id.
 */
using System.Windows.Forms;
using System.Data.Odbc;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
   	 public class OPL80T : AlgorBase
   	 {
        public void A01()
        {
            GridRefresh("OPL80T");
        }
        public void A02()
        {
            T = (object[])ReadFieldMaster(new string[] { "id" });
            pn = MasterPanelName();
            GridRefresh(pn, T[0]);
        }
    }
}
