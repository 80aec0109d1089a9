using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR02OBLKM:AlgorBase
    {
        /// <summary>
        /// Recalculates the order shown on the panel, then reloads every dependent list and counter
        /// so they show the new results.
        /// </summary>
        public void A00() 
        {
	        // From panel PRR02 the id and status come from its current row; from any other panel
	        // they come from the master row.
	        pn=PanelName();
	        if (pn=="PRR02")
	        {
		        T=ReadField("id","status");
	        }
	        else
	        {
		        T=ReadFieldMaster("id","status");
	        }

            //blokada zlecenia
            SqlSetCommand(" select exists (select id from iksys.locked_row where from_name='kraty.kr_zlec' and row_id=:_id and user_name<>current_user) ");
               SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery();
           LOCK=ReadSelect();
            if (LOCK[0])
			{
                ShowM("Zlecenie zablokowana przez innego użytkownika","Kraty",0,2);
			    return;
			}

			if (!IsEmpty(T[0]))
			{
				//sprawdzenie czy zlecenie anulowane
				if (T[1]==-1)
				{
					ShowM("Zlecenie anulowane - nie można przeliczać","Kraty",0,2);
					return;
				}

				// walidacja sortowania
				SqlSetCommand(" SELECT kraty.walidacja(id,'Z'::text) FROM kraty.kr_zlec_spec WHERE id_kr_zlec=:_id  ");
				  SqlAddParameterT<long>("_id", T[0]);
				// Line validation must run before the calculation, because the calculation reads
				// the validated lines.
				SqlOpenDml();
				
				//kalkulacja OBLKM
				  //false -> nie wyswietlamy komunikatu
				Kalkulacja_OBLKM(T[0], false);

				//wyznaczanie literek tylko dla statusu 0
				if (T[1]==0)
				{
					// walidacja kolorów, lyckering
					SqlSetCommand(" SELECT kraty.literki(:_id) ");
					  SqlAddParameterT<long>("_id", T[0]);
					SqlOpenDml();			
				}

				// walidacja wyników
				SqlSetCommand(" SELECT kraty.walidacja_wynik(:_id,'Z'::text) ");
				  SqlAddParameterT<long>("_id", T[0]);
				SqlOpenDml();			
				
				// wykaz ostrzeżeń
				SqlSetCommand(" SELECT kraty.monit_oz( :_id_kr_zlec :: bigint, 'Z' :: text) ");
				  SqlAddParameterT<long>("_id_kr_zlec", T[0]);

				SqlOpenQuery();
				KOM=ReadSelect();
				// An empty result means there are no warnings, so the window is skipped.
				if (KOM[0]!="")
				{
					ShowHtml(800,600,"Monit",KOM[0]);
				}

				//odswieżenie 
				GridRefresh("PRR02", T[0]);
				//odswieżenie wynik
	            GridRefresh("PRR04");      
				//odswieżenie specyfikacji
				GridRefresh("PRR02SPEC");
					RefreshCounters("PRR02SPEC");
				//odswieżenie listy DP
				GridRefresh("PRR02DP");
				//odswieżenie listy DDP
				GridRefresh("PRR02DDP");
				//odswieżenie listy MM
				GridRefresh("PRR02MM");
					RefreshCounters("PRR02MMO");
				//odswieżenie listy CM
				GridRefresh("PRR02CM");
					RefreshCounters("PRR02CMO");
				//odswieżenie listy KP
				GridRefresh("PRR02KP");
					RefreshCounters("PRR02KPO");
				//odswieżenie listy KL
				GridRefresh("PRR02KL");
					RefreshCounters("PRR02KLO");

				//odswieżenie listy DPspec
				GridRefresh("PRR02SPECDP");
				// After the reload, the cursor is put back on the first row.
				GridFirstRec("PRR02SPECDP");
			}
        }
    }
}
