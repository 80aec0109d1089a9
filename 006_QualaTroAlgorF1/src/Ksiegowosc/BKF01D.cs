/*
 * Processes the month's documents in journal sequence-number order for the chosen books, after
 * checking whether the month is archived. If it is not, the user must confirm. The code then
 * refreshes table statistics, runs the database procedure, refreshes statistics again and reports
 * completion. An archived month is refused with a message.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKF01D: AlgorBase
	{
		public void A00()
		{
			// przygotowanie danych do obsługi
			r = ToInt(rokKal);
			m = ToInt(mcKal);
			// _r and _m drive the archive check and the database call, while r and m only feed the
			// confirmation text.
			_r = ToInt(rok);
			_m = ToInt(mc);
			_ksiegi = ToInt(ksiegi);
			TN = RMArchiw("F1",_r,_m);
			if (!TN)
			{
				k = ShowM("Czy chcesz uruchomić przetwarzanie dokumentów z lp dziennika na "+MiesiacRok((int)mcKal,(int)rokKal)+" ?","Komunikat",(int)MessageBoxButtons.YesNo,1);
				// 6 is DialogResult.Yes, so only a Yes answer starts processing.
				if (k == 6)
				{
					SetCursor(2,"Zintegrowany System Zarządzania Eden - przetwarzanie dok. z lp dziennika rozpoczęte","Proszę czekać",2);
					ProgressStart();
					// przeliczenie statystyk danych
					SqlSetCommand(" ANALYZE public.ks_dekret",0);
					SqlOpenDml();
					SqlSetCommand(" ANALYZE public.ks_zsz_md",0);
					SqlOpenDml();
					SqlSetCommand(" ANALYZE public.ks_zszw_md",0);
					SqlOpenDml();
					// The int2 casts make the arguments smallint for the call.
					SqlSetCommand(" SELECT modulf1.zsz_update_mc_dziennik(:_rok::int2,:_mc::int2,:_ksiegi::int2) ",0);
					SqlAddParameter("_rok",_r);
					SqlAddParameter("_mc",_m);
					SqlAddParameter("_ksiegi",_ksiegi);
					SqlOpenDml();
					
					SqlOpenDml();
					SetCursor(0,"","",0);

					// przeliczenie statystyk danych
					SqlSetCommand(" ANALYZE public.ks_zsz",0);
					SqlOpenDml();
					SqlSetCommand(" ANALYZE public.ks_zsz_md",0);
					SqlOpenDml();
					SqlSetCommand(" ANALYZE public.ks_zszw",0);
					SqlOpenDml();
					SqlSetCommand(" ANALYZE public.ks_zszw_md",0);
					SqlOpenDml();
					ProgressStop();
					
					ShowM("Przetwarzanie zakończone","Komunikat", 0,0);
				}
			}
			else
			{
				ShowM("Miesięcy archiwalnych nie można przetwarzać","Komunikat",0,2);
			}
		}
	}
}
