/*
 * Adds a route's points to the current protocol by calling the database function mg.dopisz_trasa,
 * then refreshes the SR07SPEC grid. It proceeds only when a record is present, the month is not
 * archived, the protocol is not closed, and the user answers the prompt with code 6.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
	public class SR07DOPISZ : AlgorBase
	{
		public void A00()
		{
			r = rok;
			m = mc;
			rk = rokKal;
			mk = mcKal;
			il = RecCount();
			if (il > 0)
			{
				s = RMArchiw("M1", r, m);
				// Index 0 is the protocol id, 1 the route id and 2 the status flag, which is
				// tested as "closed".
				TGr = ReadField(new string[] { "id", "id_sl_trasa", "status" });
				if (s)
				{
					ShowM("W archiwalnym miesiącu " + MiesiacRok((int)mcKal, (int)rokKal) + " nie można dopisywać", "Sprzedaż", 0, 2);
				}
				else
				{
					if (TGr[2])
					{
						ShowM("Protokół jest zamknięty - dopisanie nie nastąpi", "Sprzedaż", 0, 2);
					}
					else
					{
						k = ShowM("Czy dopisać punkty z trasy do protokołu ?", "Sprzedaż", 4, 1);
						if (k == 6)
						{
							SqlSetCommand(" SELECT id FROM zallelor_wywoz_spec WHERE id_zallelor_wywoz=:_id::bigint ");
							SqlAddParameter("_id", TGr[0]);
							SqlOpenQuery();
							TIlosc = ReadSelect();
							// Any existing position for this protocol triggers a second prompt;
							// answer code 7 stops before anything is written.
							if (IsSelect)
							{
								p = ShowM("Istnieją już pozycje w protokole \n Kontynuować ?", "Sprzedaż", 4, 1);
								if (p == 7)
								{
									ShowM("Dopisanie przerwano.", "Sprzedaż", 0, 2);
									return;
								}
							}
							ProgressStart();
							SqlSetCommand(" SELECT mg.dopisz_trasa(:_id::bigint, :_id_sl_trasa::bigint) ");
							SqlAddParameter("_id", TGr[0]);
							SqlAddParameter("_id_sl_trasa", TGr[1]);
							SqlOpenDml();
							GridRefresh("SR07SPEC");
							ProgressStop();
							ShowM("Dopisanie zakończone", "Sprzedaż", 0, 0);
						}
					}
				}
			}
		}
	}
}
