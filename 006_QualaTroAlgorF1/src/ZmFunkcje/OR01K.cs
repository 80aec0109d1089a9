/*
 * After one confirmation returning 6, passes the current record's id to
 * zam.zam_wlasne_rezerwacja_kas_opera4, then refreshes three grids and the OR01SPEC counters.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZmFunkcje
{
    public class OR01K : AlgorBase
    {
        public void A00()
        {
        this.il = this.RecCount();
		if((this.il > 0)){
			this.T = (object[])this.ReadField( "id");
			this.k = this.ShowM( "Czy chcesz anulować PZ proformę?", "Zamówienia", 4, 1);
			if((this.k == 6)){
				// ProgressStop is called after the last refresh, so the indicator covers the query
				// and every refresh.
				this.ProgressStart();
				this.SqlSetCommand(" SELECT zam.zam_wlasne_rezerwacja_kas_opera4(:idd) ");
				this.SqlAddParameter("idd", (this.T[0]));
				this.SqlOpenQuery(0);
				this.TW = (object[])this.ReadSelect(0);
				this.GridRefresh("OR01");
				this.GridRefresh("OR01SPEC");
				this.GridRefresh("OR01REZ");
				this.RefreshCounters("OR01SPEC");
				this.ProgressStop();
		}
		}
        }
    }
}
