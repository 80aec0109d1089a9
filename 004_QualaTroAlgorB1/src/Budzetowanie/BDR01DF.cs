/*
 * Asks the user to confirm, then runs a database update for a chosen year and month and refreshes
 * two grids. On the DR01D panel, the year and month come from its toolbar and combo. On any other
 * panel, they come from the shared rok and mc values. A first query maps them to the month and
 * year shown in the prompts.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.Budzetowanie
{
	public class BDR01DF : AlgorBase
	{
		public void A00()
		{
			m=0;
			n=PanelName();
			if (n=="DR01D") {
				r=ToInt(GetToolStripValue("DR01D","DR01D_rok"));
				m=ReadCombo("CBMCDR01D");
				// A "." from the combo means no month was picked, so the shared mc value is used.
				if (ToString(m)==".")
					m=ToInt(mc);
				else
					m=ToInt(m);
			}
      else {
        r=ToInt(rok);
        m=ToInt(mc);
      }
			SqlSetCommand(@" SELECT modulf1.rm_rmkal_m(:_rok::int2,:_mc::int2,'F1'::varchar)::int2, modulf1.rm_rmkal_r(:_rok::int2,:_mc::int2,'F1'::varchar)::int2  ");
			SqlAddParameter("_rok",r);
			SqlAddParameter("_mc",m);
			SqlOpenQuery();
			TROK=ReadSelect();
			// Only dialog result 6 continues. TROK[0] and TROK[1] are the month and year from the
			// first query.
			k=ShowM("Czy wykonać przepisanie wykonania na miesiącu \n"+MiesiacRok(TROK[0],TROK[1])+" ?","Komunikat",4,1);
			if (k==6) {
				TN=RMArchiw("F1",r,m);
				TN=false;
				if (!TN) {	
					SqlSetCommand(@" select budzet.update_zsz_wykonanie(:_rok::smallint, :_mc::smallint, :_ksiegi::smallint) ");
					SqlAddParameter("_rok",r);     
					SqlAddParameter("_ksiegi",ksiegi);
					SqlAddParameter("_mc",m);
					SqlOpenDml();
					// Both grids are reloaded after the update.
					GridRefresh("DR01D");
					GridRefresh("DR01C");
					ShowM("Przepisanie  na miesiącu \n"+MiesiacRok(TROK[0],TROK[1])+" \n zostało zakończone ",	"Komunikat",0);
				}
				else
					ShowM("W archiwalnym miesiącu nie można przepisywać","Komunikat",0,2);
			}
		}
	}
}
