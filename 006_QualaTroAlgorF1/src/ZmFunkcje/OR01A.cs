/*
 * Asks the user twice to confirm cancelling the current record's order and, only when both ShowM
 * calls return 6, passes its id to zam.zam_wlasne_anuluj and refreshes grid OR01.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZmFunkcje
{
    public class OR01A : AlgorBase
    {
        public void A00()
        {
        this.il = this.RecCount();
		// With zero records nothing is read and no question is shown.
		if((this.il > 0)){
			this.T = (object[])this.ReadField( "id");
			this.k = this.ShowM( "Czy chcesz anulować zamówienie własne?", "Zamówienia", 4, 1);
			if((this.k == 6)){
				this.m = this.ShowM( "Anulowanie zamówienia własnego spowoduje zablokowanie go do edycji \n"+
" Czy chcesz kontynuować ??", "Zamówienia", 4, 2);
				if((this.m == 6)){
					this.SqlSetCommand(" SELECT zam.zam_wlasne_anuluj(:idd) ");
					this.SqlAddParameter("idd", (this.T[0]));
					this.SqlOpenQuery(0);
					this.TW = (object[])this.ReadSelect(0);
					this.GridRefresh("OR01", (this.T[0]));
				}
		}
		}
        }
    }
}
