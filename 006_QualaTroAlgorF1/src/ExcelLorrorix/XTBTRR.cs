/*
 * Imports instrument transactions from a spreadsheet into one accounting document of type TRR and
 * its decree lines, for a date the user picks. A00 first loads the TRR document type and the RON
 * rate (table 2) for that date, and stops if a document of that type already exists for the date
 * and period. It then disables two ks_dekret triggers and reads each row into the shared array v.
 * For each row whose column 10 matches the date, it posts four lines at the loaded rate. Once the
 * triggers are disabled, every exit path tries to re-enable them, including the exception handler.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
	/*
		Import transakcji na instrumentach z arkusza do dekretów księgowych.
	 */
	
	public partial class XTBTRR : AlgorBase
	{
		public void A00() { try {
			SqlSetCommand(" SELECT id, koszty, numrm FROM sl_sd WHERE rok=:_r AND ksiegi=:_k AND sd='TRR' ");
			SqlAddParameter("_k",k);SqlAddParameter("_r",r);	
			SqlOpenQuery();
			// TSd[0] is the document-type id, used for the duplicate check and the header. TSd[1]
			// is copied into the header's koszty column.
			TSd = ReadSelect();
			
			SqlSetCommand(" SELECT now()::date ");
			SqlOpenQuery();
			TData = ReadSelect();
		
			data = TData[0];
			// The default shown is the database's current date. Cancel or an empty answer ends the
			// import before anything is written.
			data = MyInputBox("DateTimePicker", "Wprowadź datę transakcji", ToString(data),"");			
			if ( data == "Cancel" || IsEmpty(data) )
				 return;
			data = ToDateTime(data);
			s2 = "";
			sk = @"
            			SELECT id_ks_waluta, data_kurs, nr_tabeli, kurs
            			FROM ks_waluta w
            			JOIN ks_waluta_kurs k ON k.id_ks_waluta = w.id
            			AND w.symbw = 'RON' AND nr_tabeli=2 AND data_kurs = :dat
            			LIMIT 1
            		";
			SqlSetCommand(sk);
            SqlAddParameter("dat",data);
			SqlOpenQuery();
			TKurs = ReadSelect();
            // The rate must exist for exactly the chosen date, because TKurs[3] converts every
            // amount below.
            if (!IsSelect){
           		ShowM(  "Brak zadeklarowanego kursu waluty!", "Księgowość");
           		return;
            }
            
			SqlSetCommand(" SELECT id FROM ks_velsavik WHERE id_sl_sd=:idsd AND d_dowodu=:dat and rok=:_r and mc=:_m ");
			SqlAddParameter("idsd",TSd[0]);SqlAddParameter("dat",data);
			SqlAddParameter("_r",r);SqlAddParameter("_m",m);
			SqlOpenQuery();
			TSel = ReadSelect();
			// The duplicate check matches date, year r and month m, so a second import for the
			// same date in the same period is rejected.
			if ( IsSelect ){
				ShowM ("Dokument o podanej dacie już istnieje, import anulowany!", "Księgowość");
				return;
			}
			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER wzornik ");SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret DISABLE TRIGGER zzzarch_ks_dekret ");SqlOpenDml();
            v = Tabl(new object[16]);
            TVelsavikId = Tabl(0);
			// Column 10 is read as a date so that v[9]==data can compare it with the chosen date.
			// Column 16 is read as a number so that v[15] can be compared with 0.0.
			XlsOpen();XlsSetDateColumns("10");
			XlsSetNumberColumns("11,16");
			kolumny = XlsColumnCount();
			rekordy = XlsRowCount();
			// Both counts being -1 is taken to mean the file did not open.
			if (kolumny == -1 && rekordy == -1) {
				ShowM("Plik nie został otworzony, import został anulowany!", "Import");
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");SqlOpenDml();
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");SqlOpenDml();
				return;
			}
			gl = 1;lp = 1;
			for( int i=1;i<=rekordy;i++ ){
				ProgressStart();
				for (int j=1;j<=kolumny && j<=16;j++){
                    dane = XlsRead(i, j);
                    v[j-1] = dane;
				}//for kolumny
				
				// Rows with any other date are skipped entirely.
				if ( v[9]==data ){
					// gl ensures the header is inserted once, on the first matching row. If no row
					// matches, nothing is inserted at all.
					if ( gl == 1 ){
	                    SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ");
	                    SqlOpenQuery();
                    	TVelsavikId = ReadSelect();
					    s1 = @"
											INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
						term_p, d_vat, koszty, status, lporz, id_ks_oddzial, icolor)
						VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat, :dat, :dat, :kos,1, 0,
					(SELECT id from ks_oddzial LIMIT 1),11)
					";
					    SqlSetCommand(s1);SqlAddParameter("iddow",TVelsavikId[0]);
					    SqlAddParameter("_k",k);SqlAddParameter("_r",r);SqlAddParameter("_m",m);
					    SqlAddParameter("_rk",rk);SqlAddParameter("_mk",mk);
					    SqlAddParameter("idsd",TSd[0]);
					    SqlAddParameter("dat",data);SqlAddParameter("kos",TSd[1]);
					    SqlOpenDml();
					    gl = 0;
				    }
				    // Pobierz kontrahenta dla zarządcy!
				    sk = @"
					SELECT kp.id
					FROM kontr_perso kp
					JOIN kontr k ON k.id = kp.id_kontr AND k.nr_kontr =lpad(:nrkontr,6,'0')
				";
				    SqlSetCommand(sk);
				    // lpad left-pads with zeros to six characters, so for example "123" is looked
				    // up as "000123".
				    SqlAddParameter("nrkontr", v[1]);
				    SqlOpenQuery();
				    TKontr = ReadSelect();
					if ( !IsSelect ){
					    TKontr = Tabl("null");
				    }
				    // Pobierz instrument dla zarządcy!
				    si = @"
					SELECT s.kods, s.opis
					FROM sl_anal a
					JOIN sl_subanal s on s.id_sl_anal = a.id and a.rok = :_r
					and a.analityka = 'INST' and upper(s.opis)=upper(:_ins)
				";
				    SqlSetCommand(si);
				    SqlAddParameter("_r",r);SqlAddParameter("_ins",v[6]);
				    SqlOpenQuery();
				    TIns = ReadSelect();
					// A missing instrument only produces a warning. The row is still posted, using
					// the placeholder table.
					if ( !IsSelect ){
					    ShowM(  "Brak instrumentu "+v[6],  "Księgowość");
					    TIns = Tabl("null");
				    }
					// Zapisz akcje o wartości większej od 0
          			if ( v[15] > 0.0 ){
					s2=@"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww)
					";
						SqlSetCommand(s2);SqlAddParameter("iddow",TVelsavikId[0]);
						SqlAddParameter("_lp",lp);SqlAddParameter("oper",1);SqlAddParameter("_r",r);
						// For example, v[15]=100 at rate 4.9 gives kwota 490, while kwotaw keeps
						// the original 100.
						SqlAddParameter("_k",k);SqlAddParameter("kon","2090401"+TIns[0]);SqlAddParameter("kwot", v[15]*TKurs[3]);
						SqlAddParameter("dat",data);SqlAddParameter("nr_velsavik",v[0]);SqlAddParameter("op",v[5]);
						SqlAddParameterT<long>("id_kp",TKontr[0]);SqlAddParameter("id_kurs",TKurs[0]);
						SqlAddParameter("dat_kurs",TKurs[1]);SqlAddParameter("nr_tab",TKurs[2]);
						SqlAddParameter("kur",TKurs[3]);SqlAddParameter("kww",v[15]);
						SqlOpenDml();
					// Each later SqlOpenDml reuses the command and parameters set above and
					// overrides only _lp, oper and kon. All four lines therefore share amount,
					// date, counterparty and rate, and they share one lporz value.
					SqlAddParameter("_lp",lp);SqlAddParameter("oper",2);SqlAddParameter("kon","25504");
					SqlOpenDml();SqlAddParameter("_lp",lp);SqlAddParameter("oper",1);
					SqlAddParameter("kon","7490401"+TIns[0]);
					SqlOpenDml();
					SqlAddParameter("_lp",lp);SqlAddParameter("oper",2);
					SqlAddParameter("kon","2090401"+TIns[0]);
					SqlOpenDml();
    				// lp advances once per posted row. A row with v[15] equal to zero posts
    				// nothing and leaves lp unchanged.
    				lp = lp + 1;
			    }else if ( v[15] < 0.0 ){
				// Zapisz akcje o wartości ujemnej jako dodatnie przeciwieństwo dodatnich
					v[15] = -v[15];
					s2=@"
						INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
						d_vat, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw)
						VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, abs(:kwot), :dat, :dat, :dat, :nr_velsavik, :op, 'K',
						:id_kp, :id_kurs, :dat_kurs, :nr_tab, :kur, :kww )
					";
						SqlSetCommand(s2);SqlAddParameter("iddow",TVelsavikId[0]);
						SqlAddParameter("_lp",lp);SqlAddParameter("oper",1);SqlAddParameter("_r",r);
						SqlAddParameter("_k",k);SqlAddParameter("kon","25504");SqlAddParameter("kwot", v[15]*TKurs[3]);
						SqlAddParameter("dat",data);SqlAddParameter("nr_velsavik",v[0]);SqlAddParameter("op",v[5]);
						SqlAddParameter("nrkontr",v[1]);
						SqlAddParameterT<long>("id_kp",TKontr[0]);SqlAddParameter("id_kurs",TKurs[0]);
						SqlAddParameter("dat_kurs",TKurs[1]);SqlAddParameter("nr_tab",TKurs[2]);
						SqlAddParameter("kur",TKurs[3]);SqlAddParameter("kww",v[15]);
						SqlOpenDml();
					// The same parameter reuse applies here, with the debit and credit accounts in
					// mirrored order compared with the positive case.
					SqlAddParameter("_lp",lp);SqlAddParameter("oper",2);
					SqlAddParameter("kon", "2090401"+TIns[0]);
					SqlOpenDml();
					SqlAddParameter("_lp",lp);SqlAddParameter("oper",1);
					SqlAddParameter("kon", "2090401"+TIns[0]);
					SqlOpenDml();
					SqlAddParameter("_lp",lp);SqlAddParameter("oper",2);
					SqlAddParameter("kon", "7590401"+TIns[0]);
					SqlOpenDml();
    				lp = lp + 1;
			    }//if value
				}//if data = data
			}//for rekordy
			// Triggers are re-enabled before the file is closed and the success message is shown.
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");SqlOpenDml();
			SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");SqlOpenDml();
			ProgressStop();
			XlsClose();
			ShowM("Import zakończony.","Księgowość");
		} catch(Exception e) {
			// Each cleanup step has its own try, so a failure in one does not block the others or
			// the final error report.
			try {
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER wzornik ");SqlOpenDml();
				SqlSetCommand(" ALTER TABLE ks_dekret ENABLE TRIGGER zzzarch_ks_dekret ");SqlOpenDml();
			} catch(Exception) {}
			try { ProgressStop(); } catch(Exception) {}
			try { XlsClose(); } catch(Exception) {}
			// gl is 1 if the failure happened before the header insert, and 0 after it.
			ExceptionS( "LORRORIX" + GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, gl, e);
		} }
	}
}
