/*
 * Asks for confirmation and, on answer 6, runs budzet.update_zsz_plan for rok, mc and ksiegi,
 * refreshes the DR01C grid and reports completion.
 */
namespace QualaTro.Algor.B1.Budzetowanie
{
	public class BDR01DZ : AlgorBase
	{
		public void A00()
		{
			k = ShowM("Czy wykonać przepisanie do zbioru stanów na miesiącu \n" + MiesiacRok((int)mcKal, (int)rokKal), "Komunikat", 4, 1);
			// Any answer other than 6 ends the method without a database call.
			if ( ((int)(k)) == 6 )
			{
				TN = RMArchiw("F1", (int)(rok), (int)(mc));
				TN = false;
				if ( (bool)(!TN) )
				{
					SqlSetCommand(" select budzet.update_zsz_plan(:_rok::smallint, :_mc::smallint, :_ksiegi::smallint) ", 0);
					SqlAddParameter("_rok", rok);
					SqlAddParameter("_ksiegi", ksiegi);
					SqlAddParameter("_mc", mc);
					// The database call runs before the grid refresh so that DR01C reloads after
					// the change.
					SqlOpenDml();
					GridRefresh("DR01C");
					ShowM("Przepisanie na miesiącu \n" + MiesiacRok((int)mcKal, (int)rokKal) + "\n zostało zakończone ", "Komunikat", 0, 0);
				}
				else
				{
					ShowM("Na archiwalnym miesiącu nie można przepisywać", "Komunikat", 0, 2);
				}
			}
		}
	}
}
